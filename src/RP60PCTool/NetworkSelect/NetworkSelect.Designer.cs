namespace RP60PCTool
{
    partial class NetworkSelect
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

        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.OK_Btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(360, 20);
            this.comboBox1.TabIndex = 0;
            // 
            // OK_Btn
            // 
            this.OK_Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Btn.Location = new System.Drawing.Point(297, 44);
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.Size = new System.Drawing.Size(75, 23);
            this.OK_Btn.TabIndex = 1;
            this.OK_Btn.Text = "OK";
            this.OK_Btn.UseVisualStyleBackColor = true;
            // 
            // NetworkSelect
            // 
            this.AcceptButton = this.OK_Btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 79);
            this.Controls.Add(this.OK_Btn);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkSelect";
            this.ShowInTaskbar = false;
            this.Text = "Network Select";
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button OK_Btn;
    }
}
