namespace AmlibVDXILLEmail {
    partial class FormMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.labelProcessingLocation = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
            this.labelEmailsToProcess = new System.Windows.Forms.Label();
            this.textBoxEmailsToProcess = new System.Windows.Forms.TextBox();
            this.textBoxEmailsProcessed = new System.Windows.Forms.TextBox();
            this.labelEmailsProcessed = new System.Windows.Forms.Label();
            this.comboBoxLocations = new System.Windows.Forms.ComboBox();
            this.labelLoginLocation = new System.Windows.Forms.Label();
            this.groupBoxEmailProcessing = new System.Windows.Forms.GroupBox();
            this.groupBoxEmailProcessing.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelProcessingLocation
            // 
            this.labelProcessingLocation.AutoSize = true;
            this.labelProcessingLocation.Location = new System.Drawing.Point(16, 65);
            this.labelProcessingLocation.Name = "labelProcessingLocation";
            this.labelProcessingLocation.Size = new System.Drawing.Size(106, 13);
            this.labelProcessingLocation.TabIndex = 2;
            this.labelProcessingLocation.Text = "Processing Location ";
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Location = new System.Drawing.Point(127, 30);
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.ReadOnly = true;
            this.textBoxLocation.Size = new System.Drawing.Size(201, 20);
            this.textBoxLocation.TabIndex = 1;
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(45, 163);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.TabIndex = 8;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(278, 223);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 1;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.Color = System.Drawing.Color.Maroon;
            this.loadingCircle.ForeColor = System.Drawing.Color.Maroon;
            this.loadingCircle.InnerCircleRadius = 5;
            this.loadingCircle.Location = new System.Drawing.Point(127, 163);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 12;
            this.loadingCircle.OuterCircleRadius = 11;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.Size = new System.Drawing.Size(38, 23);
            this.loadingCircle.SpokeThickness = 2;
            this.loadingCircle.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle.TabIndex = 9;
            this.loadingCircle.Text = "loadingCircle1";
            // 
            // labelEmailsToProcess
            // 
            this.labelEmailsToProcess.AutoSize = true;
            this.labelEmailsToProcess.Location = new System.Drawing.Point(32, 97);
            this.labelEmailsToProcess.Name = "labelEmailsToProcess";
            this.labelEmailsToProcess.Size = new System.Drawing.Size(90, 13);
            this.labelEmailsToProcess.TabIndex = 4;
            this.labelEmailsToProcess.Text = "Emails to Process";
            // 
            // textBoxEmailsToProcess
            // 
            this.textBoxEmailsToProcess.Location = new System.Drawing.Point(127, 95);
            this.textBoxEmailsToProcess.Name = "textBoxEmailsToProcess";
            this.textBoxEmailsToProcess.ReadOnly = true;
            this.textBoxEmailsToProcess.Size = new System.Drawing.Size(50, 20);
            this.textBoxEmailsToProcess.TabIndex = 5;
            this.textBoxEmailsToProcess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxEmailsProcessed
            // 
            this.textBoxEmailsProcessed.Location = new System.Drawing.Point(127, 127);
            this.textBoxEmailsProcessed.Name = "textBoxEmailsProcessed";
            this.textBoxEmailsProcessed.ReadOnly = true;
            this.textBoxEmailsProcessed.Size = new System.Drawing.Size(50, 20);
            this.textBoxEmailsProcessed.TabIndex = 7;
            this.textBoxEmailsProcessed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelEmailsProcessed
            // 
            this.labelEmailsProcessed.AutoSize = true;
            this.labelEmailsProcessed.Location = new System.Drawing.Point(32, 129);
            this.labelEmailsProcessed.Name = "labelEmailsProcessed";
            this.labelEmailsProcessed.Size = new System.Drawing.Size(90, 13);
            this.labelEmailsProcessed.TabIndex = 6;
            this.labelEmailsProcessed.Text = "Emails Processed";
            // 
            // comboBoxLocations
            // 
            this.comboBoxLocations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLocations.FormattingEnabled = true;
            this.comboBoxLocations.Location = new System.Drawing.Point(127, 62);
            this.comboBoxLocations.Name = "comboBoxLocations";
            this.comboBoxLocations.Size = new System.Drawing.Size(201, 21);
            this.comboBoxLocations.TabIndex = 3;
            // 
            // labelLoginLocation
            // 
            this.labelLoginLocation.AutoSize = true;
            this.labelLoginLocation.Location = new System.Drawing.Point(42, 33);
            this.labelLoginLocation.Name = "labelLoginLocation";
            this.labelLoginLocation.Size = new System.Drawing.Size(80, 13);
            this.labelLoginLocation.TabIndex = 0;
            this.labelLoginLocation.Text = "Login Location ";
            // 
            // groupBoxEmailProcessing
            // 
            this.groupBoxEmailProcessing.Controls.Add(this.labelLoginLocation);
            this.groupBoxEmailProcessing.Controls.Add(this.loadingCircle);
            this.groupBoxEmailProcessing.Controls.Add(this.comboBoxLocations);
            this.groupBoxEmailProcessing.Controls.Add(this.labelProcessingLocation);
            this.groupBoxEmailProcessing.Controls.Add(this.buttonRun);
            this.groupBoxEmailProcessing.Controls.Add(this.labelEmailsProcessed);
            this.groupBoxEmailProcessing.Controls.Add(this.textBoxLocation);
            this.groupBoxEmailProcessing.Controls.Add(this.textBoxEmailsProcessed);
            this.groupBoxEmailProcessing.Controls.Add(this.labelEmailsToProcess);
            this.groupBoxEmailProcessing.Controls.Add(this.textBoxEmailsToProcess);
            this.groupBoxEmailProcessing.Location = new System.Drawing.Point(12, 12);
            this.groupBoxEmailProcessing.Name = "groupBoxEmailProcessing";
            this.groupBoxEmailProcessing.Size = new System.Drawing.Size(341, 205);
            this.groupBoxEmailProcessing.TabIndex = 0;
            this.groupBoxEmailProcessing.TabStop = false;
            this.groupBoxEmailProcessing.Text = "Email Processing";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 255);
            this.Controls.Add(this.groupBoxEmailProcessing);
            this.Controls.Add(this.buttonExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Amlib InterLibrary Loans from VDX Emails";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.groupBoxEmailProcessing.ResumeLayout(false);
            this.groupBoxEmailProcessing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labelProcessingLocation;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Button buttonExit;
        private MRG.Controls.UI.LoadingCircle loadingCircle;
        private System.Windows.Forms.Label labelEmailsToProcess;
        private System.Windows.Forms.TextBox textBoxEmailsToProcess;
        private System.Windows.Forms.TextBox textBoxEmailsProcessed;
        private System.Windows.Forms.Label labelEmailsProcessed;
        private System.Windows.Forms.ComboBox comboBoxLocations;
        private System.Windows.Forms.Label labelLoginLocation;
        private System.Windows.Forms.GroupBox groupBoxEmailProcessing;
    }
}
