// Stand-in for MRG.Controls.UI.LoadingCircle, a third-party busy indicator that no package registry
// serves: own code written from its callers, with only the members FormMain.Designer.cs and
// ThreadFormBase use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    /// <summary>
    /// Spokes round a circle that turn on a timer while Active.
    /// </summary>
    public class LoadingCircle : Control
    {
        public enum StylePresets
        {
            MacOSX
        }

        private readonly Timer timer = new Timer();
        private StylePresets stylePreset;
        private int leadSpoke;

        /// <summary>
        /// Initialises the control
        /// </summary>
        public LoadingCircle()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Tick += (sender, e) =>
            {
                leadSpoke = (leadSpoke + 1) % NumberSpoke;
                Invalidate();
            };
        }

        public Color Color { get; set; } = Color.DarkGray;

        public int InnerCircleRadius { get; set; } = 8;

        public int OuterCircleRadius { get; set; } = 10;

        public int NumberSpoke { get; set; } = 10;

        public int SpokeThickness { get; set; } = 4;

        public bool Active
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; Invalidate(); }
        }

        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public StylePresets StylePreset
        {
            get
            {
                return stylePreset;
            }
            set
            {
                stylePreset = value;
                InnerCircleRadius = 5;
                OuterCircleRadius = 11;
                NumberSpoke = 12;
                SpokeThickness = 2;
                RotationSpeed = 100;
            }
        }

        /// <summary>
        /// Draws the spokes while active, the lead spoke darkest and those behind it fading.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Active)
            {
                return;
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float centreX = Width / 2f, centreY = Height / 2f;
            for (int spoke = 0; spoke < NumberSpoke; spoke++)
            {
                double angle = 2 * Math.PI * spoke / NumberSpoke;
                int behind = (leadSpoke - spoke + NumberSpoke) % NumberSpoke;
                using (Pen pen = new Pen(Color.FromArgb(255 - 220 * behind / NumberSpoke, Color), SpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen,
                        centreX + InnerCircleRadius * (float)Math.Cos(angle), centreY + InnerCircleRadius * (float)Math.Sin(angle),
                        centreX + OuterCircleRadius * (float)Math.Cos(angle), centreY + OuterCircleRadius * (float)Math.Sin(angle));
                }
            }
        }
    }
}
