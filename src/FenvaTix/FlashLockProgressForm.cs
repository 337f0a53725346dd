using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvaTix
{
    /// <summary>
    /// Shown while the library enables or disables flash lock. MainForm hands this window's Handle
    /// to the library, which posts WM_FLASHLOCK_PROGRESS with wParam = percent done, and 100 when
    /// it ends; the dialog then closes itself.
    /// </summary>
    public class FlashLockProgressForm : Form
    {
        public const int WM_FLASHLOCK_PROGRESS = 0x401;     //  WM_USER+1, which MainForm hands to the library

        private Label label_Progress;
        private ProgressBar progressBar_FlashLock;

        public FlashLockProgressForm()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            //  Mono's Windows Forms uses the same message number for its own messages, whose wParam
            //  is no percentage.
            long nPercent = m.WParam.ToInt64();
            if (m.Msg == WM_FLASHLOCK_PROGRESS && nPercent >= 0 && nPercent <= 100)
            {
                this.progressBar_FlashLock.Value = (int)nPercent;
                if (nPercent == 100)
                    Close();
                return;
            }
            base.WndProc(ref m);
        }

        private void InitializeComponent()
        {
            this.label_Progress = new Label();
            this.progressBar_FlashLock = new ProgressBar();
            this.SuspendLayout();
            // 
            // label_Progress
            // 
            this.label_Progress.AutoSize = true;
            this.label_Progress.Location = new Point(12, 12);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Text = "Applying Flash Lock, please wait...";
            // 
            // progressBar_FlashLock
            // 
            this.progressBar_FlashLock.Location = new Point(12, 36);
            this.progressBar_FlashLock.Name = "progressBar_FlashLock";
            this.progressBar_FlashLock.Size = new Size(296, 23);
            // 
            // FlashLockProgressForm
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 72);
            this.Controls.Add(this.label_Progress);
            this.Controls.Add(this.progressBar_FlashLock);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FlashLockProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Flash Lock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
