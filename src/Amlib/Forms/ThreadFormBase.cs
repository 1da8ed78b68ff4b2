using System.Threading;
using System.Windows.Forms;
using MRG.Controls.UI;

namespace Amlib.Forms
{
    /// <summary>
    /// A form whose work runs on workerThread. The Set and Enable helpers may be called from that
    /// thread: each makes its change on the UI thread.
    /// </summary>
    public partial class ThreadFormBase : Form
    {
        protected Thread workerThread;

        /// <summary>
        /// Initialises the form
        /// </summary>
        public ThreadFormBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts or stops a loading circle.
        /// </summary>
        protected void SetLoadingCircle(LoadingCircle loadingCircle, bool active)
        {
            OnUIThread(() => loadingCircle.Active = active);
        }

        /// <summary>
        /// Sets the text of a text box.
        /// </summary>
        protected void SetTextBox(TextBox textBox, string text)
        {
            OnUIThread(() => textBox.Text = text);
        }

        /// <summary>
        /// Enables or disables a control.
        /// </summary>
        protected void EnableItem(Control control, bool enabled)
        {
            OnUIThread(() => control.Enabled = enabled);
        }

        /// <summary>
        /// Runs a change on the UI thread, waiting for it.
        /// </summary>
        private void OnUIThread(MethodInvoker change)
        {
            if (InvokeRequired)
            {
                Invoke(change);
            }
            else
            {
                change();
            }
        }
    }
}
