using System;
using System.Drawing;
using System.Windows.Forms;
using FenlaNex.Library;

namespace FenvaTix
{
    /// <summary>
    /// The access code dialog. Create: the device holds no code, and a new one is stored.
    /// ChangeConfirmOld: the device holds another code, which must be given before it is replaced.
    /// On success Program.AccessCode is the new code and Success is true.
    /// </summary>
    public class SnForm : Form
    {
        public enum SNMode
        {
            Create,
            ChangeConfirmOld
        }

        public SNMode tMode = SNMode.Create;
        public bool Success = false;

        private Label label_OldCode;
        private TextBox textBox_OldCode;
        private Label label_NewCode;
        private TextBox textBox_NewCode;
        private Label label_ConfirmCode;
        private TextBox textBox_ConfirmCode;
        private Button button_OK;
        private Button button_Cancel;

        public SnForm()
        {
            InitializeComponent();
        }

        private void SnForm_Load(object sender, EventArgs e)
        {
            bool bConfirmOld = (tMode == SNMode.ChangeConfirmOld);
            this.label_OldCode.Visible = bConfirmOld;
            this.textBox_OldCode.Visible = bConfirmOld;
            this.Text = bConfirmOld ? "Change Access Code" : "Create Access Code";
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            bool bConfirmOld = (tMode == SNMode.ChangeConfirmOld);
            // The old code is required only in ChangeConfirmOld mode, the only mode that shows its
            // box.
            if ((bConfirmOld && this.textBox_OldCode.Text.Length == 0) || this.textBox_NewCode.Text.Length == 0 || this.textBox_ConfirmCode.Text.Length == 0)
            {
                MessageBox.Show("Please fill in every access code field.", "Warning");
                return;
            }
            if (this.textBox_NewCode.Text != this.textBox_ConfirmCode.Text)
            {
                MessageBox.Show("The new access code and its confirmation are different.", "Warning");
                return;
            }
            // The old code is checked before anything is written, so a wrong one leaves the stored
            // code as it was.
            if (bConfirmOld && SQF.CheckAccessCode(this.textBox_OldCode.Text) != SQF.RetCode.SQF_SUCCESS)
            {
                MessageBox.Show("The old access code is wrong.", "Warning");
                return;
            }
            // The second argument is true only when replacing; with false, a device that already
            // holds a code refuses.
            if (!SQF.CreateAccessCode(this.textBox_NewCode.Text, bConfirmOld))
            {
                MessageBox.Show("Create access code failed!", "Warning");
                return;
            }

            // Program.AccessCode and Success change only after the device took the new code; every
            // refusal above leaves the dialog open.
            Program.AccessCode = this.textBox_NewCode.Text;
            Success = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.label_OldCode = new Label();
            this.textBox_OldCode = new TextBox();
            this.label_NewCode = new Label();
            this.textBox_NewCode = new TextBox();
            this.label_ConfirmCode = new Label();
            this.textBox_ConfirmCode = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label_OldCode, label_NewCode, label_ConfirmCode
            // 
            this.label_OldCode.AutoSize = true;
            this.label_OldCode.Location = new Point(12, 15);
            this.label_OldCode.Name = "label_OldCode";
            this.label_OldCode.Text = "Old Access Code:";
            this.label_NewCode.AutoSize = true;
            this.label_NewCode.Location = new Point(12, 45);
            this.label_NewCode.Name = "label_NewCode";
            this.label_NewCode.Text = "New Access Code:";
            this.label_ConfirmCode.AutoSize = true;
            this.label_ConfirmCode.Location = new Point(12, 75);
            this.label_ConfirmCode.Name = "label_ConfirmCode";
            this.label_ConfirmCode.Text = "Confirm Access Code:";
            // 
            // textBox_OldCode, textBox_NewCode, textBox_ConfirmCode
            // 
            this.textBox_OldCode.Location = new Point(170, 12);
            this.textBox_OldCode.Name = "textBox_OldCode";
            this.textBox_OldCode.PasswordChar = '*';
            this.textBox_OldCode.Size = new Size(180, 22);
            this.textBox_NewCode.Location = new Point(170, 42);
            this.textBox_NewCode.Name = "textBox_NewCode";
            this.textBox_NewCode.PasswordChar = '*';
            this.textBox_NewCode.Size = new Size(180, 22);
            this.textBox_ConfirmCode.Location = new Point(170, 72);
            this.textBox_ConfirmCode.Name = "textBox_ConfirmCode";
            this.textBox_ConfirmCode.PasswordChar = '*';
            this.textBox_ConfirmCode.Size = new Size(180, 22);
            // 
            // button_OK
            // 
            this.button_OK.Location = new Point(194, 108);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(275, 108);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // SnForm
            // 
            this.AcceptButton = this.button_OK;
            this.BackColor = Color.White;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(362, 143);
            this.Controls.Add(this.label_OldCode);
            this.Controls.Add(this.textBox_OldCode);
            this.Controls.Add(this.label_NewCode);
            this.Controls.Add(this.textBox_NewCode);
            this.Controls.Add(this.label_ConfirmCode);
            this.Controls.Add(this.textBox_ConfirmCode);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SnForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
