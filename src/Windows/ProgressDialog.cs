/*
 * Tool window with a caption label and a marquee progress bar, centred over its owner; its label
 * can be updated from any thread, and the caller's handler runs when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Windows
{
    public class ProgressDialog : Form
    {
        private delegate void SetProgressLabel(string text);

        private readonly SetProgressLabel _setProgressLabelDelegate;
        private ProgressBar progressBar;
        private Label lblOperationCaption;

        public ProgressDialog(Form owner, FormClosedEventHandler formClosedEventHandler)
        {
            InitializeComponent();
            ControlBox = false;
            Owner = owner;
            StartPosition = FormStartPosition.CenterParent;
            FormClosed += formClosedEventHandler;
            _setProgressLabelDelegate = SetLabel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centres on the owner, so an owner at X=100 with width 800 and a dialog of width 300
            // gives X=100+(800-300)/2=350; Owner must be non-null here.
            Location = new Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);
        }

        public void SetLabel(string text)
        {
            // A call from another thread is re-dispatched through Invoke, and the delegate then
            // takes the else branch.
            if (lblOperationCaption.InvokeRequired)
            {
                lblOperationCaption.Invoke(_setProgressLabelDelegate, new[] {text});                
            }
            else
            {
                lblOperationCaption.Text = text;                
            }
        }

        public void SetProgress(int value, string text)
        {
            progressBar.Value = value;
            // A null text leaves the caption unchanged, and an identical text skips the update.
            if (text != null && !lblOperationCaption.Text.Equals(text))
            {
                SetLabel(text);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblOperationCaption = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			this.progressBar.Step = 1;
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// lblOperationCaption
			// 
			resources.ApplyResources(this.lblOperationCaption, "lblOperationCaption");
			this.lblOperationCaption.Name = "lblOperationCaption";
			// 
			// ProgressDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblOperationCaption);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
			this.PerformLayout();
        }
    }
}
