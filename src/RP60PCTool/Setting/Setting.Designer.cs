namespace RP60PCTool
{
    partial class Setting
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Renew_Btn = new System.Windows.Forms.Button();
            this.Keep_Btn = new System.Windows.Forms.Button();
            this.Ref_Btn = new System.Windows.Forms.Button();
            this.Clr_Btn = new System.Windows.Forms.Button();
            this.Set_Btn = new System.Windows.Forms.Button();
            this.Cancel_Btn = new System.Windows.Forms.Button();
            this.Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CAMERA_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CTRL_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CAMERA_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mac_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP_Address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP_Address2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP_Address3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP_Address4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cam_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Swap_Camera = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Group,
            this.CAMERA_No,
            this.CTRL_Type,
            this.CAMERA_NAME,
            this.Mac_Address,
            this.IP_Address1,
            this.Label1,
            this.IP_Address2,
            this.Label2,
            this.IP_Address3,
            this.Label3,
            this.IP_Address4,
            this.Cam_Port,
            this.Swap_Camera});
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(79, 21);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(734, 463);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellEndEdit);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CellPaint);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView1_EditingControlShowing);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellEnter);
            // 
            // Renew_Btn
            // 
            this.Renew_Btn.Location = new System.Drawing.Point(79, 507);
            this.Renew_Btn.Name = "Renew_Btn";
            this.Renew_Btn.Size = new System.Drawing.Size(75, 23);
            this.Renew_Btn.TabIndex = 2;
            this.Renew_Btn.Text = "RENEW";
            this.Renew_Btn.UseVisualStyleBackColor = true;
            this.Renew_Btn.Click += new System.EventHandler(this.Renew_Btn_Click);
            // 
            // Keep_Btn
            // 
            this.Keep_Btn.Location = new System.Drawing.Point(174, 507);
            this.Keep_Btn.Name = "Keep_Btn";
            this.Keep_Btn.Size = new System.Drawing.Size(75, 23);
            this.Keep_Btn.TabIndex = 3;
            this.Keep_Btn.Text = "KEEP";
            this.Keep_Btn.UseVisualStyleBackColor = true;
            this.Keep_Btn.Click += new System.EventHandler(this.Keep_Btn_Click);
            // 
            // Ref_Btn
            // 
            this.Ref_Btn.Location = new System.Drawing.Point(269, 507);
            this.Ref_Btn.Name = "Ref_Btn";
            this.Ref_Btn.Size = new System.Drawing.Size(75, 23);
            this.Ref_Btn.TabIndex = 4;
            this.Ref_Btn.Text = "REFRESH";
            this.Ref_Btn.UseVisualStyleBackColor = true;
            this.Ref_Btn.Click += new System.EventHandler(this.Ref_Btn_Click);
            // 
            // Clr_Btn
            // 
            this.Clr_Btn.Location = new System.Drawing.Point(425, 507);
            this.Clr_Btn.Name = "Clr_Btn";
            this.Clr_Btn.Size = new System.Drawing.Size(75, 23);
            this.Clr_Btn.TabIndex = 5;
            this.Clr_Btn.Text = "ALL CLEAR";
            this.Clr_Btn.UseVisualStyleBackColor = true;
            this.Clr_Btn.Click += new System.EventHandler(this.Clr_Btn_Click);
            // 
            // Set_Btn
            // 
            this.Set_Btn.Location = new System.Drawing.Point(581, 507);
            this.Set_Btn.Name = "Set_Btn";
            this.Set_Btn.Size = new System.Drawing.Size(75, 23);
            this.Set_Btn.TabIndex = 6;
            this.Set_Btn.Text = "SET";
            this.Set_Btn.UseVisualStyleBackColor = true;
            this.Set_Btn.Click += new System.EventHandler(this.Set_Btn_Click);
            // 
            // Cancel_Btn
            // 
            this.Cancel_Btn.Location = new System.Drawing.Point(677, 507);
            this.Cancel_Btn.Name = "Cancel_Btn";
            this.Cancel_Btn.Size = new System.Drawing.Size(104, 23);
            this.Cancel_Btn.TabIndex = 7;
            this.Cancel_Btn.Text = "CANCEL";
            this.Cancel_Btn.UseVisualStyleBackColor = true;
            this.Cancel_Btn.Click += new System.EventHandler(this.Cancel_Btn_Click);
            // 
            // Group
            // 
            this.Group.Frozen = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Group.DefaultCellStyle = dataGridViewCellStyle3;
            this.Group.HeaderText = "CAMERA GROUP";
            this.Group.Name = "Group";
            this.Group.ReadOnly = true;
            this.Group.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Group.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Group.Width = 72;
            // 
            // CAMERA_No
            // 
            this.CAMERA_No.Frozen = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CAMERA_No.DefaultCellStyle = dataGridViewCellStyle4;
            this.CAMERA_No.HeaderText = "CAMERA  NO";
            this.CAMERA_No.Name = "CAMERA_No";
            this.CAMERA_No.ReadOnly = true;
            this.CAMERA_No.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CAMERA_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CAMERA_No.Width = 65;
            // 
            // CTRL_Type
            // 
            this.CTRL_Type.AutoComplete = false;
            this.CTRL_Type.Frozen = true;
            this.CTRL_Type.HeaderText = "CNTRL TYPE";
            this.CTRL_Type.Name = "CTRL_Type";
            this.CTRL_Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CAMERA_NAME
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CAMERA_NAME.DefaultCellStyle = dataGridViewCellStyle5;
            this.CAMERA_NAME.Frozen = true;
            this.CAMERA_NAME.HeaderText = "CAMERA  NAME";
            this.CAMERA_NAME.Name = "CAMERA_NAME";
            this.CAMERA_NAME.ReadOnly = true;
            this.CAMERA_NAME.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CAMERA_NAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CAMERA_NAME.Width = 80;
            // 
            // Mac_Address
            // 
            this.Mac_Address.Frozen = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Mac_Address.DefaultCellStyle = dataGridViewCellStyle6;
            this.Mac_Address.HeaderText = "MAC ADDRESS";
            this.Mac_Address.Name = "Mac_Address";
            this.Mac_Address.ReadOnly = true;
            this.Mac_Address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mac_Address.Width = 120;
            // 
            // IP_Address1
            // 
            this.IP_Address1.Frozen = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.IP_Address1.DefaultCellStyle = dataGridViewCellStyle7;
            this.IP_Address1.HeaderText = "IP ADDRESS";
            this.IP_Address1.MaxInputLength = 3;
            this.IP_Address1.Name = "IP_Address1";
            this.IP_Address1.Width = 30;
            // 
            // Label1
            // 
            this.Label1.Frozen = true;
            this.Label1.HeaderText = "";
            this.Label1.Name = "Label1";
            this.Label1.ReadOnly = true;
            this.Label1.Width = 5;
            // 
            // IP_Address2
            // 
            this.IP_Address2.Frozen = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.IP_Address2.DefaultCellStyle = dataGridViewCellStyle8;
            this.IP_Address2.HeaderText = "";
            this.IP_Address2.MaxInputLength = 3;
            this.IP_Address2.Name = "IP_Address2";
            this.IP_Address2.Width = 30;
            // 
            // Label2
            // 
            this.Label2.Frozen = true;
            this.Label2.HeaderText = "";
            this.Label2.Name = "Label2";
            this.Label2.ReadOnly = true;
            this.Label2.Width = 5;
            // 
            // IP_Address3
            // 
            this.IP_Address3.Frozen = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.IP_Address3.DefaultCellStyle = dataGridViewCellStyle9;
            this.IP_Address3.HeaderText = "";
            this.IP_Address3.MaxInputLength = 3;
            this.IP_Address3.Name = "IP_Address3";
            this.IP_Address3.Width = 30;
            // 
            // Label3
            // 
            this.Label3.Frozen = true;
            this.Label3.HeaderText = "";
            this.Label3.Name = "Label3";
            this.Label3.ReadOnly = true;
            this.Label3.Width = 5;
            // 
            // IP_Address4
            // 
            this.IP_Address4.Frozen = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.IP_Address4.DefaultCellStyle = dataGridViewCellStyle10;
            this.IP_Address4.HeaderText = "";
            this.IP_Address4.MaxInputLength = 3;
            this.IP_Address4.Name = "IP_Address4";
            this.IP_Address4.Width = 30;
            // 
            // Cam_Port
            // 
            this.Cam_Port.Frozen = true;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cam_Port.DefaultCellStyle = dataGridViewCellStyle11;
            this.Cam_Port.HeaderText = "CAMERA PORT NO";
            this.Cam_Port.Name = "Cam_Port";
            this.Cam_Port.Width = 70;
            // 
            // Swap_Camera
            // 
            this.Swap_Camera.Frozen = true;
            this.Swap_Camera.HeaderText = "SWAP CAMERA";
            this.Swap_Camera.Name = "Swap_Camera";
            this.Swap_Camera.Width = 72;
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Cancel_Btn);
            this.Controls.Add(this.Set_Btn);
            this.Controls.Add(this.Clr_Btn);
            this.Controls.Add(this.Ref_Btn);
            this.Controls.Add(this.Keep_Btn);
            this.Controls.Add(this.Renew_Btn);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Setting";
            this.Size = new System.Drawing.Size(1022, 629);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button Renew_Btn;
        private System.Windows.Forms.Button Keep_Btn;
        private System.Windows.Forms.Button Ref_Btn;
        private System.Windows.Forms.Button Clr_Btn;
        private System.Windows.Forms.Button Set_Btn;
        private System.Windows.Forms.Button Cancel_Btn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAMERA_No;
        private System.Windows.Forms.DataGridViewComboBoxColumn CTRL_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAMERA_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mac_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cam_Port;
        private System.Windows.Forms.DataGridViewComboBoxColumn Swap_Camera;
    }
}
