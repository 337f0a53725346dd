using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace FenvaTix
{
    /// <summary>
    /// The About box: the program's name and version, read from its assembly.
    /// </summary>
    public class AboutForm : Form
    {
        private Label label_Product;
        private Button button_OK;

        public AboutForm()
        {
            InitializeComponent();
            // Both the title and the label come from the assembly name and version, so renaming or
            // re-versioning the assembly changes them.
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            this.Text = "About " + name.Name;
            this.label_Product.Text = name.Name + "\r\nVersion " + name.Version;
        }

        private void InitializeComponent()
        {
            this.label_Product = new Label();
            this.button_OK = new Button();
            this.SuspendLayout();
            // 
            // label_Product
            // 
            this.label_Product.AutoSize = true;
            this.label_Product.Location = new Point(20, 20);
            this.label_Product.Name = "label_Product";
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Location = new Point(165, 70);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.button_OK;
            this.BackColor = Color.White;
            this.ClientSize = new Size(255, 105);
            this.Controls.Add(this.label_Product);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
