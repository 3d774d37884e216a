namespace IxriLin
{
    /// <summary>
    /// Progress bar stuff
    /// </summary>
    public class pageProgressbar : System.Windows.Forms.Form
    {
        #region Instanser og Variabler
        [DiagnosticInfo("components")]
        internal System.ComponentModel.IContainer Components;

        [DiagnosticInfo("prbProgress")]
        internal System.Windows.Forms.ProgressBar ProgressIndicator;

        [DiagnosticInfo("tmupdate")]
        internal System.Windows.Forms.Timer UpdateTimer;
        #endregion Instanser og Variabler

        /// <summary>
        /// Progressbar
        /// </summary>
        public pageProgressbar()
        {
            
            InitializeComponent();
            ProgressIndicator.Increment(1);
        }

        [DiagnosticInfo("pageProgressbar_Load")]
    private void pageProgressbar_Load(object sender, System.EventArgs e)
        {
        }

        [DiagnosticInfo("updateProgress")]
    private void updateProgress()
        {
            ProgressIndicator.Increment(1);
            if (ProgressIndicator.Value == 100)
            {
                ProgressIndicator.Value = 0;
            }
        }

        [DiagnosticInfo("tmupdate_Tick")]
    private void tmupdate_Tick(object sender, System.EventArgs e)
        {
            updateProgress();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (Components != null) 
                {
                    Components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DiagnosticInfo("InitializeComponent")]
    private void InitializeComponent()
		{
            this.Components = new System.ComponentModel.Container();
            this.ProgressIndicator = new System.Windows.Forms.ProgressBar();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.Components);
            this.SuspendLayout();
            // 
            // ProgressIndicator
            // 
            this.ProgressIndicator.Location = new System.Drawing.Point(5, 10);
            this.ProgressIndicator.Name = "prbProgress";
            this.ProgressIndicator.Size = new System.Drawing.Size(371, 34);
            this.ProgressIndicator.TabIndex = 1;
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.tmupdate_Tick);
            // 
            // pageProgressbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 56);
            this.Controls.Add(this.ProgressIndicator);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pageProgressbar";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Patch status";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.pageProgressbar_Load);
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code
    }
}
