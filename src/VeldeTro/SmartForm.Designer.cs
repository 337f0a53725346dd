namespace VeldeTro
{
    partial class SmartForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartForm));
            this.groupBox_SmartAttribute = new System.Windows.Forms.GroupBox();
            this.label_sGoodBlockRate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_sCurrentReservedBlock = new System.Windows.Forms.Label();
            this.label_sMaxReservedBlock = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_PowerOnTime = new System.Windows.Forms.Label();
            this.label_GoodBlockRate = new System.Windows.Forms.Label();
            this.label_CurrentReservedBlock = new System.Windows.Forms.Label();
            this.label_MaxReservedBlock = new System.Windows.Forms.Label();
            this.label_EccCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_AverageProgram = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_MaxProgram = new System.Windows.Forms.Label();
            this.pictureBox_RensaRix = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pieChart_EnduranceCheck = new PieChartControls.PieChart();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox_SmartAttribute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RensaRix)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_SmartAttribute
            // 
            this.groupBox_SmartAttribute.Controls.Add(this.label_sGoodBlockRate);
            this.groupBox_SmartAttribute.Controls.Add(this.label4);
            this.groupBox_SmartAttribute.Controls.Add(this.label_sCurrentReservedBlock);
            this.groupBox_SmartAttribute.Controls.Add(this.label_sMaxReservedBlock);
            this.groupBox_SmartAttribute.Controls.Add(this.label5);
            this.groupBox_SmartAttribute.Controls.Add(this.label_PowerOnTime);
            this.groupBox_SmartAttribute.Controls.Add(this.label_GoodBlockRate);
            this.groupBox_SmartAttribute.Controls.Add(this.label_CurrentReservedBlock);
            this.groupBox_SmartAttribute.Controls.Add(this.label_MaxReservedBlock);
            this.groupBox_SmartAttribute.Controls.Add(this.label_EccCount);
            this.groupBox_SmartAttribute.Controls.Add(this.label1);
            this.groupBox_SmartAttribute.Controls.Add(this.label_AverageProgram);
            this.groupBox_SmartAttribute.Controls.Add(this.label2);
            this.groupBox_SmartAttribute.Controls.Add(this.label_MaxProgram);
            this.groupBox_SmartAttribute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox_SmartAttribute.Location = new System.Drawing.Point(12, 12);
            this.groupBox_SmartAttribute.Name = "groupBox_SmartAttribute";
            this.groupBox_SmartAttribute.Size = new System.Drawing.Size(371, 186);
            this.groupBox_SmartAttribute.TabIndex = 17;
            this.groupBox_SmartAttribute.TabStop = false;
            this.groupBox_SmartAttribute.Text = "SMART Attribute";
            // 
            // label_sGoodBlockRate
            // 
            this.label_sGoodBlockRate.AutoSize = true;
            this.label_sGoodBlockRate.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_sGoodBlockRate.Location = new System.Drawing.Point(24, 162);
            this.label_sGoodBlockRate.Name = "label_sGoodBlockRate";
            this.label_sGoodBlockRate.Size = new System.Drawing.Size(141, 14);
            this.label_sGoodBlockRate.TabIndex = 10;
            this.label_sGoodBlockRate.Text = "Good Block Rate (%):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F);
            this.label4.Location = new System.Drawing.Point(58, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "Power On Time:";
            // 
            // label_sCurrentReservedBlock
            // 
            this.label_sCurrentReservedBlock.AutoSize = true;
            this.label_sCurrentReservedBlock.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_sCurrentReservedBlock.Location = new System.Drawing.Point(6, 139);
            this.label_sCurrentReservedBlock.Name = "label_sCurrentReservedBlock";
            this.label_sCurrentReservedBlock.Size = new System.Drawing.Size(159, 14);
            this.label_sCurrentReservedBlock.TabIndex = 2;
            this.label_sCurrentReservedBlock.Text = "Current Reserved Block:";
            // 
            // label_sMaxReservedBlock
            // 
            this.label_sMaxReservedBlock.AutoSize = true;
            this.label_sMaxReservedBlock.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_sMaxReservedBlock.Location = new System.Drawing.Point(29, 116);
            this.label_sMaxReservedBlock.Name = "label_sMaxReservedBlock";
            this.label_sMaxReservedBlock.Size = new System.Drawing.Size(136, 14);
            this.label_sMaxReservedBlock.TabIndex = 2;
            this.label_sMaxReservedBlock.Text = "Max Reserved Block:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F);
            this.label5.Location = new System.Drawing.Point(85, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "ECC Count:";
            // 
            // label_PowerOnTime
            // 
            this.label_PowerOnTime.AutoSize = true;
            this.label_PowerOnTime.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_PowerOnTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_PowerOnTime.Location = new System.Drawing.Point(171, 70);
            this.label_PowerOnTime.Name = "label_PowerOnTime";
            this.label_PowerOnTime.Size = new System.Drawing.Size(19, 14);
            this.label_PowerOnTime.TabIndex = 4;
            this.label_PowerOnTime.Text = "   ";
            // 
            // label_GoodBlockRate
            // 
            this.label_GoodBlockRate.AutoSize = true;
            this.label_GoodBlockRate.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_GoodBlockRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_GoodBlockRate.Location = new System.Drawing.Point(171, 162);
            this.label_GoodBlockRate.Name = "label_GoodBlockRate";
            this.label_GoodBlockRate.Size = new System.Drawing.Size(19, 14);
            this.label_GoodBlockRate.TabIndex = 5;
            this.label_GoodBlockRate.Text = "   ";
            // 
            // label_CurrentReservedBlock
            // 
            this.label_CurrentReservedBlock.AutoSize = true;
            this.label_CurrentReservedBlock.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_CurrentReservedBlock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_CurrentReservedBlock.Location = new System.Drawing.Point(171, 139);
            this.label_CurrentReservedBlock.Name = "label_CurrentReservedBlock";
            this.label_CurrentReservedBlock.Size = new System.Drawing.Size(19, 14);
            this.label_CurrentReservedBlock.TabIndex = 5;
            this.label_CurrentReservedBlock.Text = "   ";
            // 
            // label_MaxReservedBlock
            // 
            this.label_MaxReservedBlock.AutoSize = true;
            this.label_MaxReservedBlock.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_MaxReservedBlock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_MaxReservedBlock.Location = new System.Drawing.Point(171, 116);
            this.label_MaxReservedBlock.Name = "label_MaxReservedBlock";
            this.label_MaxReservedBlock.Size = new System.Drawing.Size(19, 14);
            this.label_MaxReservedBlock.TabIndex = 5;
            this.label_MaxReservedBlock.Text = "   ";
            // 
            // label_EccCount
            // 
            this.label_EccCount.AutoSize = true;
            this.label_EccCount.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_EccCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_EccCount.Location = new System.Drawing.Point(171, 93);
            this.label_EccCount.Name = "label_EccCount";
            this.label_EccCount.Size = new System.Drawing.Size(19, 14);
            this.label_EccCount.TabIndex = 5;
            this.label_EccCount.Text = "   ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.Location = new System.Drawing.Point(71, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "Max Program:";
            // 
            // label_AverageProgram
            // 
            this.label_AverageProgram.AutoSize = true;
            this.label_AverageProgram.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_AverageProgram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_AverageProgram.Location = new System.Drawing.Point(171, 47);
            this.label_AverageProgram.Name = "label_AverageProgram";
            this.label_AverageProgram.Size = new System.Drawing.Size(19, 14);
            this.label_AverageProgram.TabIndex = 9;
            this.label_AverageProgram.Text = "   ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(44, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "Average Program:";
            // 
            // label_MaxProgram
            // 
            this.label_MaxProgram.AutoSize = true;
            this.label_MaxProgram.Font = new System.Drawing.Font("Verdana", 9F);
            this.label_MaxProgram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_MaxProgram.Location = new System.Drawing.Point(171, 24);
            this.label_MaxProgram.Name = "label_MaxProgram";
            this.label_MaxProgram.Size = new System.Drawing.Size(19, 14);
            this.label_MaxProgram.TabIndex = 8;
            this.label_MaxProgram.Text = "   ";
            // 
            // pictureBox_RensaRix
            // 
            this.pictureBox_RensaRix.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_RensaRix.Image")));
            this.pictureBox_RensaRix.Location = new System.Drawing.Point(389, 164);
            this.pictureBox_RensaRix.Name = "pictureBox_RensaRix";
            this.pictureBox_RensaRix.Size = new System.Drawing.Size(206, 34);
            this.pictureBox_RensaRix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_RensaRix.TabIndex = 18;
            this.pictureBox_RensaRix.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(426, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 14);
            this.label9.TabIndex = 22;
            this.label9.Text = "Endurance Check";
            // 
            // pieChart_EnduranceCheck
            // 
            this.pieChart_EnduranceCheck.Inclination = 1F;
            this.pieChart_EnduranceCheck.Location = new System.Drawing.Point(426, 19);
            this.pieChart_EnduranceCheck.Name = "pieChart_EnduranceCheck";
            this.pieChart_EnduranceCheck.Radius = 50F;
            this.pieChart_EnduranceCheck.Rotation = 4.71F;
            this.pieChart_EnduranceCheck.Size = new System.Drawing.Size(120, 120);
            this.pieChart_EnduranceCheck.TabIndex = 23;
            this.pieChart_EnduranceCheck.Text = "Endurance Check";
            this.pieChart_EnduranceCheck.Thickness = 30F;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // SmartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(607, 206);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pieChart_EnduranceCheck);
            this.Controls.Add(this.pictureBox_RensaRix);
            this.Controls.Add(this.groupBox_SmartAttribute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S.M.A.R.T.";
            this.Load += new System.EventHandler(this.SmartForm_Load);
            this.groupBox_SmartAttribute.ResumeLayout(false);
            this.groupBox_SmartAttribute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RensaRix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SmartAttribute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_PowerOnTime;
        private System.Windows.Forms.Label label_EccCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_AverageProgram;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_MaxProgram;
        private System.Windows.Forms.PictureBox pictureBox_RensaRix;
        private System.Windows.Forms.Label label9;
        private PieChartControls.PieChart pieChart_EnduranceCheck;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label_sCurrentReservedBlock;
        private System.Windows.Forms.Label label_sMaxReservedBlock;
        private System.Windows.Forms.Label label_sGoodBlockRate;
        private System.Windows.Forms.Label label_GoodBlockRate;
        private System.Windows.Forms.Label label_CurrentReservedBlock;
        private System.Windows.Forms.Label label_MaxReservedBlock;
    }
}
