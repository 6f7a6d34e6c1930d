/*
 * Shows a fixed list of 200 cameras in a grid, fills it from a binary settings table fetched from
 * the device through RP60_Socket, and writes an edited table back. Every reply is checked the same
 * way, with a byte sum that must be zero modulo 256 and a length that must equal Setting_Tbl,
 * before Ref_Scrn copies it into the grid. Setting_Mode holds the shared state: 0 is normal
 * editing, 1 is a renew session and 2 is a keep session. In modes 1 and 2 the grid is read-only
 * and SET sends a confirm command instead of the table. The editing handlers restrict keys, run
 * the camera-swap combo box and skip read-only cells, and they do nothing while the grid is
 * read-only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RP60PCTool
{
    public partial class Setting : UserControl
    {
        /// <summary>
        /// Wire image of the settings table. Pack = 1 keeps the fields back to back with no
        /// padding, so the size is 1200 + 1200 + 200 + 1800 + 200 + 1 = 4601 bytes. The handlers
        /// compare every reply length against this size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        unsafe struct Setting_Tbl
        {
            /// <summary>
            /// Six bytes per camera, so camera i starts at i * 6.
            /// </summary>
            public fixed byte CamMacAddr[1200];
            /// <summary>
            /// Six bytes per camera: four IPv4 octets, then the port as a big-endian 16-bit value.
            /// </summary>
            public fixed byte CamIpAddr[1200];
            /// <summary>
            /// One type code per camera, 0 to 4, indexing type_name in Ref_Scrn.
            /// </summary>
            public fixed byte CamType[200];
            /// <summary>
            /// Nine ASCII bytes per camera, padded with zeros when the name is shorter.
            /// </summary>
            public fixed byte CamName[1800];
            /// <summary>
            /// Read only by Ref_Scrn: in modes 1 and 2, a nonzero byte colours that camera's number
            /// cell yellow.
            /// </summary>
            public fixed byte IpsetAdd[200];
            /// <summary>
            /// Chosen so that the sum of all 4601 bytes is 0 modulo 256.
            /// </summary>
            public byte ChkSum;
        }

        /// <summary>
        /// Owning form; only its LoginName and LoginPass are used, passed to every socket call.
        /// </summary>
        RP60Tool f1 = null;

        /// <summary>
        /// 0 is normal, 1 is renew, 2 is keep. It is set only after a valid reply, or back to 0 by
        /// Cancel or a finished SET.
        /// </summary>
        private int Setting_Mode = 0;

        /// <summary>
        /// The combo editor that currently has the SelectedIndexChanged handler attached, so
        /// CellEndEdit can detach it.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;

        public Setting(RP60Tool f)
        {
            // The columns must exist before rows are added below.
            InitializeComponent();

            f1 = f;

            // Cameras are grouped in fives. Only the middle rows of a group carry text in column
            // 0, and CellPaint hides the borders between them so each group looks like one merged
            // cell.
            for (int i = 0; i < 200; i++)
            {
                string g;
                // For example, row 7 gives 7 % 5 == 2, so it shows group 2.
                if (i % 5 == 2)
                {
                    int t = (i / 5) + 1;
                    g = t.ToString("D");
                }
                else if (i % 5 == 3)
                {
                    // Row 8 gives 8 / 5 * 5 + 1 = 6 and (1 + 1) * 5 = 10, so it shows "[6-10]".
                    g = "[" + ((i / 5 * 5) + 1).ToString("D") + "-" + (((i / 5) + 1) * 5).ToString("D") + "]";
                }
                else
                {
                    g = "";
                }

                string n = "CAM" + (i + 1).ToString("D");

                // Placeholder values. The IP and port cells hold strings, which Cell_Number and
                // Set_Btn_Click parse later.
                dataGridView1.Rows.Add(g, n, "NoAsign", " ", "00:00:00:00:00:00", "0", ".", "0", ".", "0", ".", "0", "80");
                // Only the first five cameras may be Serial. Camera_Change enforces the same limit
                // when rows are swapped.
                if (i < 5)
                {
                    ((DataGridViewComboBoxCell)dataGridView1[2, i]).Items.Add("NoAsign");
                    ((DataGridViewComboBoxCell)dataGridView1[2, i]).Items.Add("Serial");
                    ((DataGridViewComboBoxCell)dataGridView1[2, i]).Items.Add("Network");
                }
                else
                {
                    ((DataGridViewComboBoxCell)dataGridView1[2, i]).Items.Add("NoAsign");
                    ((DataGridViewComboBoxCell)dataGridView1[2, i]).Items.Add("Network");
                }

                ((DataGridViewComboBoxCell)dataGridView1[13, i]).Items.Add("");
                // The swap list holds "" plus every other camera, so a row can never be swapped
                // with itself.
                for (int j = 0; j < 200; j++)
                {
                    if (i != j)
                    {
                        n = "CAM" + (j + 1).ToString("D");
                        ((DataGridViewComboBoxCell)dataGridView1[13, i]).Items.Add(n);
                    }
                }
            }

            // Only REFRESH starts enabled. The other buttons wait until Ref_Scrn has loaded a
            // valid table.
            Renew_Btn.Enabled = false;
            Keep_Btn.Enabled = false;
            Clr_Btn.Enabled = false;
            Set_Btn.Enabled = false;
            Cancel_Btn.Enabled = false;

            // The first editable cell, the type of camera 1.
            dataGridView1.CurrentCell = dataGridView1[2, 0];

        }

        /// <summary>
        /// Passes only digits and backspace. Setting Handled drops any other key before it reaches
        /// the text box.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('0' > e.KeyChar || e.KeyChar > '9')
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        // the number that an IP address or port cell holds, or -1 when it holds none that fits an int
        private int Cell_Number(int col, int row)
        {
            // Non-numeric text throws, and -1 falls outside every range Set_Btn_Click accepts.
            try
            {
                return Convert.ToInt32((string)dataGridView1[col, row].Value, 10);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Draws one header across the seven IP columns and removes grid borders so that groups and
        /// addresses read as single cells.
        /// </summary>
        private void CellPaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                // Column 5 paints a header 136 pixels wide. That covers columns 5 to 11, which are
                // 30 + 5 + 30 + 5 + 30 + 5 + 30 = 135 wide, plus the one-pixel shift left.
                if (e.ColumnIndex == 5)
                {
                    DataGridView dgv = (DataGridView)sender;
                    Rectangle r = e.CellBounds;
                    r.Width = 136;
                    r.Height = e.CellBounds.Height + 2;
                    r.X -= 1;
                    r.Y += 1;

                    using (SolidBrush b = new SolidBrush(dataGridView1.ColumnHeadersDefaultCellStyle.BackColor))
                    {
                        e.Graphics.FillRectangle(b, r);
                        using (Pen p = new Pen(dgv.GridColor))
                        {
                            e.Graphics.DrawRectangle(p, r);
                        }
                    }

                    TextRenderer.DrawText(e.Graphics, "IP ADDRESS", e.CellStyle.Font, r, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // Handled stops the default header paint from drawing over the custom one.
                    e.Handled = true;
                }
                else if (e.ColumnIndex > 5 && e.ColumnIndex <= 11)
                {
                    // Headers 6 to 11 are not painted, so the wide header drawn for column 5 stays
                    // visible.
                    e.Handled = true;
                }
            }
            else if (e.RowIndex < 200)
            {
                if (e.ColumnIndex == 0)
                {
                    Rectangle r = e.CellBounds;

                    // The first row of a group keeps its top border, the last keeps its bottom
                    // border, and the middle rows lose both.
                    if (e.RowIndex % 5 == 0)
                    {
                        e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    else if (e.RowIndex % 5 == 4)
                    {
                        e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    else
                    {
                        e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                        e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                    }
                }

                // The octet and dot cells lose their inner borders. Only column 11 keeps its right
                // edge, closing the address.
                if (e.ColumnIndex >= 5 && e.ColumnIndex <= 11)
                {
                    if (e.ColumnIndex != 11)
                    {
                        e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    e.AdvancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                }
            }
        }

        /// <summary>
        /// Swaps type, name, MAC, the four octets and the port between rows src and dst. Columns 0
        /// and 1 stay, so the data moves while the camera numbers stay in place.
        /// </summary>
        private void Camera_Change(int src, int dst)
        {
            // A Serial camera may not land outside rows 0 to 4. When that would happen, the swap
            // is skipped with no message.
            if (((string)dataGridView1[2, src].Value == "Serial" && dst >= 5) ||
                ((string)dataGridView1[2, dst].Value == "Serial" && src >= 5))
            {
                return;
            }

            string tmp = (string)dataGridView1[2, src].Value;
            dataGridView1[2, src].Value = dataGridView1[2, dst].Value;
            dataGridView1[2, dst].Value = tmp;
            tmp = (string)dataGridView1[3, src].Value;
            dataGridView1[3, src].Value = dataGridView1[3, dst].Value;
            dataGridView1[3, dst].Value = tmp;
            tmp = (string)dataGridView1[4, src].Value;
            dataGridView1[4, src].Value = dataGridView1[4, dst].Value;
            dataGridView1[4, dst].Value = tmp;
            tmp = (string)dataGridView1[5, src].Value;
            dataGridView1[5, src].Value = dataGridView1[5, dst].Value;
            dataGridView1[5, dst].Value = tmp;
            tmp = (string)dataGridView1[7, src].Value;
            dataGridView1[7, src].Value = dataGridView1[7, dst].Value;
            dataGridView1[7, dst].Value = tmp;
            tmp = (string)dataGridView1[9, src].Value;
            dataGridView1[9, src].Value = dataGridView1[9, dst].Value;
            dataGridView1[9, dst].Value = tmp;
            tmp = (string)dataGridView1[11, src].Value;
            dataGridView1[11, src].Value = dataGridView1[11, dst].Value;
            dataGridView1[11, dst].Value = tmp;
            tmp = (string)dataGridView1[12, src].Value;
            dataGridView1[12, src].Value = dataGridView1[12, dst].Value;
            dataGridView1[12, dst].Value = tmp;
            // Clears the swap combo of the row the user edited, so it is ready for another pick.
            dataGridView1[13, src].Value = "";
        }

        /// <summary>
        /// Runs on each pick in the Swap_Camera or CTRL_Type combo while it is being edited.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)sender;
            Point sel = cb.EditingControlDataGridView.CurrentCellAddress;
            if (sel.X == 13)
            {
                if (cb.Text != "")
                {
                    // Keeps only the digits of the picked entry: "CAM37" becomes 37, which is row
                    // 36.
                    Camera_Change(cb.EditingControlRowIndex, (int.Parse(Regex.Replace(cb.Text, @"[^0-9]", ""))) - 1);
                    // Shows the combo as empty again after the swap.
                    cb.EditingControlFormattedValue = "";
                }
            }

            if (cb.EditingControlDataGridView.CurrentCellAddress.X == 2)
            {
                // A NoAsign camera cannot be swapped, so its swap cell becomes read-only. This
                // matches the rule Ref_Scrn applies on load.
                dataGridView1[13, cb.EditingControlRowIndex].ReadOnly = (cb.Text == "NoAsign");
            }
        }

        /// <summary>
        /// The grid reuses editing controls between cells, so handlers are attached here for the
        /// current cell and detached later.
        /// </summary>
        private void DataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView1.ReadOnly == true)
            {
                return;
            }

            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;

                if (dgv.CurrentCell.OwningColumn.Name == "Swap_Camera" ||
                   dgv.CurrentCell.OwningColumn.Name == "CTRL_Type")
                {
                    // Stored in the field so DataGridView1_CellEndEdit can remove the handler when
                    // editing ends. Without that, handlers would pile up on the reused control.
                    dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                }
            }

            if ((e.Control is DataGridViewTextBoxEditingControl))
            {
                DataGridView dgv = (DataGridView)sender;

                DataGridViewTextBoxEditingControl textBox = (DataGridViewTextBoxEditingControl)e.Control;
                // The handler is removed first so it is attached at most once and does not stay on
                // non-numeric columns.
                textBox.KeyPress -= new KeyPressEventHandler(tb_KeyPress);

                if (dgv.CurrentCell.OwningColumn.Name == "IP_Address1" ||
                   dgv.CurrentCell.OwningColumn.Name == "IP_Address2" ||
                   dgv.CurrentCell.OwningColumn.Name == "IP_Address3" ||
                   dgv.CurrentCell.OwningColumn.Name == "IP_Address4" ||
                   dgv.CurrentCell.OwningColumn.Name == "Cam_Port")
                {
                    textBox.KeyPress += new KeyPressEventHandler(tb_KeyPress);
                }
            }
        }

        /// <summary>
        /// Detaches the combo handler that DataGridView1_EditingControlShowing attached, so later
        /// edits do not fire it.
        /// </summary>
        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewComboBox != null)
            {
                dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                dataGridViewComboBox = null;
            }
        }

        /// <summary>
        /// Sends a Tab when the current cell is read-only, so keyboard movement skips over
        /// read-only cells.
        /// </summary>
        private void CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.ReadOnly == true)
            {
                return;
            }

            DataGridView dgv = (DataGridView)sender;

            if (dgv.CurrentCell.ReadOnly)
            {
                SendKeys.Send("{TAB}");
                return;
            }
        }

        /// <summary>
        /// Opens a combo cell and drops its list on the first click instead of needing several
        /// clicks.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.ReadOnly == true)
            {
                return;
            }

            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (dataGridView1.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewComboBoxColumn)))
            {
                if (!dataGridView1[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    dataGridView1.BeginEdit(true);
                    DataGridViewComboBoxEditingControl comboBoxEditingControl = dataGridView1.EditingControl as DataGridViewComboBoxEditingControl;
                    comboBoxEditingControl.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Fetches the current table from the device and shows it. It does not change Setting_Mode.
        /// </summary>
        private void Ref_Btn_Click(object sender, EventArgs e)
        {
            byte[] snd_data = Encoding.ASCII.GetBytes("RP60 IP SETTING REQ\r\n");
            byte[] rcv_data = new byte[] { };
            int rcv_len = 0;
            // A negative result ends the handler without touching the grid.
            if (RP60_Socket.Data_SendRcv(snd_data, ref rcv_data, ref rcv_len, f1.LoginName, f1.LoginPass) < 0)
            {
                return;
            }

            // The sum of all received bytes, including the checksum byte, must have a zero low
            // byte.
            int check_sum = 0;
            for (int i = 0; i < rcv_len; i++)
            {
                check_sum += rcv_data[i];
            }

            if ((check_sum & 0xFF) != 0)
            {
                MessageBox.Show("Check Sum Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Ref_Scrn reads the buffer as a Setting_Tbl, so any other length is rejected first.
            if (rcv_len != Marshal.SizeOf(typeof(Setting_Tbl)))
            {
                MessageBox.Show("Rcv Data Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Ref_Scrn(ref rcv_data);
        }

        /// <summary>
        /// Callers must pass exactly sizeof(Setting_Tbl) bytes. They check this before calling.
        /// </summary>
        private unsafe void Ref_Scrn(ref byte[] rcv_data)
        {
            // Indexes match the codes Set_Btn_Click writes to CamType.
            string[] type_name = { "NoAsign", "Serial", "Network", "Drt Serial", "Drt Network" };
            Setting_Tbl table;
            fixed (byte* p = rcv_data)
            {
                // Copies the received bytes into a local struct while the array is pinned.
                table = *(Setting_Tbl*)p;
            }

            // Renew and keep sessions only show data. Editing is allowed in mode 0 only.
            dataGridView1.ReadOnly = (Setting_Mode != 0);
            for (int i = 0; i < 200; i++)
            {
                string type = type_name[table.CamType[i]];
                DataGridViewComboBoxCell type_cell = (DataGridViewComboBoxCell)dataGridView1[2, i];
                // Device types that no combo offers yet, such as "Drt Serial", are added so the
                // cell can hold the value.
                if (!type_cell.Items.Contains(type))
                {
                    type_cell.Items.Add(type);
                }
                type_cell.Value = type;

                byte[] name = new byte[9];
                for (int j = 0; j < 9; j++)
                {
                    name[j] = table.CamName[j + i * 9];
                }
                string mac = table.CamMacAddr[i * 6].ToString("X2");
                for (int j = 1; j < 6; j++)
                {
                    mac += ":" + table.CamMacAddr[j + i * 6].ToString("X2");
                }
                // Text ends at the first zero byte. A full nine-character name has none, so all
                // nine bytes are kept.
                dataGridView1[3, i].Value = Encoding.ASCII.GetString(name).Split('\0')[0];
                // Six bytes shown as upper-case hex pairs joined by colons.
                dataGridView1[4, i].Value = mac;
                dataGridView1[5, i].Value = table.CamIpAddr[0 + i * 6].ToString("D");
                dataGridView1[7, i].Value = table.CamIpAddr[1 + i * 6].ToString("D");
                dataGridView1[9, i].Value = table.CamIpAddr[2 + i * 6].ToString("D");
                dataGridView1[11, i].Value = table.CamIpAddr[3 + i * 6].ToString("D");
                // Big-endian port: bytes 0x1F and 0x90 give 0x1F * 256 + 0x90 = 8080.
                dataGridView1[12, i].Value = ((table.CamIpAddr[4 + i * 6] << 8) + table.CamIpAddr[5 + i * 6]).ToString("D");
                dataGridView1[13, i].Value = "";
                dataGridView1[13, i].ReadOnly = (type == "NoAsign");

                if (Setting_Mode != 0 && table.IpsetAdd[i] != 0)
                {
                    dataGridView1[1, i].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView1[1, i].Style.BackColor = Color.FromArgb(224, 224, 224);
                }
            }

            // Mode 0 enables everything except CANCEL. Mode 1 leaves RENEW (retry), SET and CANCEL
            // enabled. Mode 2 leaves KEEP (retry), SET and CANCEL enabled.
            Renew_Btn.Enabled = (Setting_Mode != 2);
            Keep_Btn.Enabled = (Setting_Mode != 1);
            Ref_Btn.Enabled = (Setting_Mode == 0);
            Clr_Btn.Enabled = (Setting_Mode == 0);
            Set_Btn.Enabled = true;
            Cancel_Btn.Enabled = (Setting_Mode != 0);
        }

        /// <summary>
        /// Sends START from mode 0, or RETRY from mode 1, and expects a full table back.
        /// </summary>
        private void Renew_Btn_Click(object sender, EventArgs e)
        {
            byte[] snd_data;
            byte[] rcv_data = new byte[] { };
            int rcv_len = 0;

            if (Setting_Mode != 1)
            {
                snd_data = Encoding.ASCII.GetBytes("RP60 IP SET RENEW START\r\n");
            }
            else
            {
                snd_data = Encoding.ASCII.GetBytes("RP60 IP SET RENEW RETRY\r\n");
            }

            if (RP60_Socket.Data_SendRcv(snd_data, ref rcv_data, ref rcv_len, f1.LoginName, f1.LoginPass) < 0)
            {
                return;
            }

            int check_sum = 0;
            for (int i = 0; i < rcv_len; i++)
            {
                check_sum += rcv_data[i];
            }

            if ((check_sum & 0xFF) != 0)
            {
                MessageBox.Show("Check Sum Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (rcv_len != Marshal.SizeOf(typeof(Setting_Tbl)))
            {
                MessageBox.Show("Rcv Data Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The mode changes only after the reply passes both checks, so a failed request leaves
            // the screen as it was.
            Setting_Mode = 1;
            Ref_Scrn(ref rcv_data);
        }

        /// <summary>
        /// Mirrors Renew_Btn_Click for mode 2, with the KEEP commands.
        /// </summary>
        private void Keep_Btn_Click(object sender, EventArgs e)
        {
            byte[] snd_data;
            byte[] rcv_data = new byte[] { };
            int rcv_len = 0;
            if (Setting_Mode != 2)
            {
                snd_data = Encoding.ASCII.GetBytes("RP60 IP SET KEEP START\r\n");
            }
            else
            {
                snd_data = Encoding.ASCII.GetBytes("RP60 IP SET KEEP RETRY\r\n");
            }

            if (RP60_Socket.Data_SendRcv(snd_data, ref rcv_data, ref rcv_len, f1.LoginName, f1.LoginPass) < 0)
            {
                return;
            }

            int check_sum = 0;
            for (int i = 0; i < rcv_len; i++)
            {
                check_sum += rcv_data[i];
            }

            if ((check_sum & 0xFF) != 0)
            {
                MessageBox.Show("Check Sum Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (rcv_len != Marshal.SizeOf(typeof(Setting_Tbl)))
            {
                MessageBox.Show("Rcv Data Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Setting_Mode = 2;
            Ref_Scrn(ref rcv_data);
        }

        private void Cancel_Btn_Click(object sender, EventArgs e)
        {
            // Leaves the session and reloads the table through the normal refresh path.
            Setting_Mode = 0;
            Ref_Btn_Click(sender, e);
        }

        /// <summary>
        /// Resets every row to defaults and sends them at once. CLEAR is enabled only in mode 0, so
        /// SET takes the table-sending branch.
        /// </summary>
        private void Clr_Btn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 200; i++)
            {
                dataGridView1[2, i].Value = "NoAsign";
                dataGridView1[3, i].Value = "";
                dataGridView1[4, i].Value = "00:00:00:00:00:00";
                dataGridView1[5, i].Value = "192";
                dataGridView1[7, i].Value = "168";
                dataGridView1[9, i].Value = "0";
                dataGridView1[11, i].Value = (i + 10).ToString();
                dataGridView1[12, i].Value = "80";
            }

            // Camera 1 is the only one left assigned, as Serial.
            dataGridView1[2, 0].Value = "Serial";

            Set_Btn_Click(sender, e);
        }

        private void Set_Btn_Click(object sender, EventArgs e)
        {
            // The unsafe block is needed to index the fixed buffers of Setting_Tbl.
            unsafe
            {
                if (Setting_Mode == 0)
                {
                    // Stops at the first row that fails a check, so count reaches 200 only when
                    // every row passes.
                    int count = 0;
                    while (count < 200)
                    {
                        int tmp = Cell_Number(5, count);
                        // The first octet must be 1 to 223.
                        if (tmp < 1 || tmp > 223)
                        {
                            break;
                        }

                        if (Cell_Number(7, count) < 0 || Cell_Number(7, count) > 255 ||
                            Cell_Number(9, count) < 0 || Cell_Number(9, count) > 255)
                        {
                            break;
                        }

                        tmp = Cell_Number(11, count);
                        if (tmp < 1 || tmp > 254 || (Cell_Number(5, count) == 127 &&
                                             Cell_Number(7, count) == 0 &&
                                             Cell_Number(9, count) == 0 && tmp == 1))

                        {
                            break;
                        }
                        tmp = Cell_Number(12, count);
                        // The port must be 1 to 65535 and not in the fixed list excluded here.
                        if (tmp < 1 || tmp > 65535 || tmp == 20 || tmp == 21 || tmp == 25 || tmp == 42 || tmp == 53 || tmp == 69 || tmp == 23 || tmp == 110 || tmp == 995 ||
                          tmp == 123 || tmp == 67 || tmp == 68 || tmp == 10669 || tmp == 161 || tmp == 162 || tmp == 10670)
                        {
                            break;
                        }
                        count++;
                    }

                    if (count != 200)
                    {
                        MessageBox.Show("Unavailable network setting.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // A new struct is all zeros, so unused name bytes, unset MACs and IpsetAdd
                    // stay zero.
                    Setting_Tbl table = new Setting_Tbl();

                    for (int i = 0; i < 200; i++)
                    {
                        if ((string)dataGridView1[2, i].Value == "Network" || (string)dataGridView1[2, i].Value == "Drt Network")
                        {
                            // Reads "AA:BB:CC:DD:EE:FF" in fixed three-character steps: pair j
                            // starts at j * 3.
                            string tmpValue = (string)dataGridView1[4, i].Value;
                            for (int j = 0; j < 6; j++)
                            {
                                string bytes = tmpValue.Substring(j * 3, 2);
                                table.CamMacAddr[j + i * 6] = (byte)Convert.ToInt16(bytes, 16);
                            }
                        }
                        else
                        {
                            // Non-network rows send a zero MAC, and the grid is set to match.
                            dataGridView1[4, i].Value = "00:00:00:00:00:00";
                        }

                        byte[] name = Encoding.ASCII.GetBytes((string)dataGridView1[3, i].Value);
                        // Names longer than nine bytes are cut to nine. Shorter ones keep the zero
                        // padding.
                        for (int j = 0; j < name.Length && j < 9; j++)
                        {
                            table.CamName[j + i * 9] = name[j];
                        }

                        table.CamIpAddr[0 + i * 6] = (byte)Convert.ToInt16((string)dataGridView1[5, i].Value, 10);
                        table.CamIpAddr[1 + i * 6] = (byte)Convert.ToInt16((string)dataGridView1[7, i].Value, 10);
                        table.CamIpAddr[2 + i * 6] = (byte)Convert.ToInt16((string)dataGridView1[9, i].Value, 10);
                        table.CamIpAddr[3 + i * 6] = (byte)Convert.ToInt16((string)dataGridView1[11, i].Value, 10);
                        // The port is split big-endian: 8080 becomes 0x1F and 0x90, the reverse of
                        // Ref_Scrn.
                        table.CamIpAddr[4 + i * 6] = (byte)(Convert.ToInt32((string)dataGridView1[12, i].Value, 10) >> 8);
                        table.CamIpAddr[5 + i * 6] = (byte)(Convert.ToInt32((string)dataGridView1[12, i].Value, 10) & 0xFF);

                        // The reverse of type_name in Ref_Scrn. Any text it does not know becomes
                        // 0.
                        if ((string)dataGridView1[2, i].Value == "NoAsign")
                        {
                            table.CamType[i] = 0;
                        }
                        else if ((string)dataGridView1[2, i].Value == "Serial")
                        {
                            table.CamType[i] = 1;
                        }
                        else if ((string)dataGridView1[2, i].Value == "Network")
                        {
                            table.CamType[i] = 2;
                        }
                        else if ((string)dataGridView1[2, i].Value == "Drt Serial")
                        {
                            table.CamType[i] = 3;
                        }
                        else if ((string)dataGridView1[2, i].Value == "Drt Network")
                        {
                            table.CamType[i] = 4;
                        }
                        else
                        {
                            table.CamType[i] = 0;
                        }
                    }

                    // Marshals the struct into a byte array of the same 4601-byte layout the
                    // device sends.
                    int len = Marshal.SizeOf(typeof(Setting_Tbl));
                    IntPtr ptrObj = Marshal.AllocHGlobal(len);
                    Marshal.StructureToPtr(table, ptrObj, false);
                    byte[] set_data = new byte[len];
                    Marshal.Copy(ptrObj, set_data, 0, len);
                    Marshal.FreeHGlobal(ptrObj);

                    byte[] snd_data = Encoding.ASCII.GetBytes("RP60 IP SETTING CHANGE\r\n");
                    byte[] rcv_cmd = new byte[] { };
                    int rcv_cmdlen = 0;

                    int check_sum = 0;
                    // Sums every byte except the last, which is the checksum slot.
                    for (int i = 0; i < (len - 1); i++)
                    {
                        check_sum += set_data[i];
                    }

                    // The byte cast keeps the low 8 bits. For a sum of 0x1234 that gives 0xCC, and
                    // 0x34 + 0xCC = 0x100, so the full sum ends in 0x00, which is the check
                    // applied to replies.
                    set_data[len - 1] = (byte)(0x100 - check_sum);

                    if (RP60_Socket.Data_SendSet(snd_data, set_data, ref rcv_cmd, ref rcv_cmdlen, f1.LoginName, f1.LoginPass) < 0)
                    {
                        return;
                    }
                }
                else
                {
                    // In modes 1 and 2, SET commits the session on the device. The table is not
                    // sent.
                    if (MessageBox.Show("IP setting start?", "RP60 Tool", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        byte[] snd_data;

                        byte[] rcv_cmd = new byte[] { };
                        int rcv_cmdlen = 0;
                        if (Setting_Mode == 1)
                        {
                            snd_data = Encoding.ASCII.GetBytes("RP60 IP SET RENEW SET\r\n");
                        }
                        else
                        {
                            snd_data = Encoding.ASCII.GetBytes("RP60 IP SET KEEP SET\r\n");
                        }

                        if (RP60_Socket.Data_SendRcv(snd_data, ref rcv_cmd, ref rcv_cmdlen, f1.LoginName, f1.LoginPass) < 0)
                        {
                            return;
                        }

                        byte[] cmp_data = Encoding.ASCII.GetBytes("SETTING OK\r\n");
                        // The reply must match "SETTING OK\r\n" byte for byte.
                        if (!rcv_cmd.SequenceEqual(cmp_data))
                        {
                            MessageBox.Show("Setting error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Finish.", "RP60 Tool", MessageBoxButtons.OK);
                        }

                        // After any reply, success or not, the control returns to mode 0 with
                        // editing unlocked. A send failure returns earlier and keeps the session.
                        Setting_Mode = 0;
                        dataGridView1.ReadOnly = false;
                        Renew_Btn.Enabled = true;
                        Keep_Btn.Enabled = true;
                        Clr_Btn.Enabled = true;
                        Set_Btn.Enabled = true;
                        Cancel_Btn.Enabled = false;
                        Ref_Btn.Enabled = true;
                        // Clears the yellow marks Ref_Scrn set from IpsetAdd.
                        for (int i = 0; i < 200; i++)
                        {
                            dataGridView1[1, i].Style.BackColor = Color.FromArgb(224, 224, 224);
                        }
                    }
                }
            }
        }
    }
}
