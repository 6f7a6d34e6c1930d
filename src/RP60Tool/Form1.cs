/*
 * Main window of a setup tool for a networked controller and its cameras, with six tabs: device
 * settings, camera discovery and assignment, preset names, user authentication, update upload and
 * data transfer. Most actions build an ASCII command line and a binary payload that ends in a
 * one-byte checksum, then pass both to RP60_Socket together with LoginName and LoginPass, which
 * follow the ID and password boxes. Discovery runs over UDP. NetworkSearchStart sends a lookup
 * through IPSet_Lookup and IPSet_MakePacketHeader, which opens both sockets on first use.
 * ReceiveCallback then checks each reply and uses Invoke to hand it to IPSet_RcvInform, which adds
 * grid rows counted by CamCnt. AutoSetBtn_Click later packs the rows the user assigned.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;

using System.Net.NetworkInformation;


namespace RP60PCTool
{
	/// <summary>
	/// RP60 Setup SoftwareのメインForm
	/// </summary>
	public class RP60Tool : System.Windows.Forms.Form
	{
		// Win32API

		// GetSystemMenuAPIのパラメータ
		private const uint MF_BYCOMMAND = 0x00000000;
        // AppendMenuAPIのパラメータ
		private const uint MF_SEPARATOR = 0x00000800;
		private const uint MF_STRING = 0x00000000;

        // API宣言
		[DllImport("USER32.DLL")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);
		/// <summary>
		/// AppendMenu adds an item at the end of the window's system menu. The uIDNewItem given
		/// here comes back as the WParam of the command message when the user picks the item.
		/// </summary>
		[DllImport("USER32.DLL")]
		private static extern bool AppendMenu(IntPtr hMenu, uint uFlags, uint uIDNewItem, string lpNewItem);

		/// <summary>
		/// Setting control that fills ContentsPanel on the first tab. It is given this form when
		/// created.
		/// </summary>
		private Setting setting;

		/// <summary>
		/// Write-only display properties for the update tab. Each shows the number followed by "
		/// bytes".
		/// </summary>
		public int UpdateMaxSize {
			set{ UpdateMax.Text = value + " bytes"; }
		}
		public int UpdateCurrentSize {
			set{ UpdateCurrent.Text = value + " bytes"; }
		}

		/// <summary>
		/// ウィンドウメッセージを処理します
		/// </summary>
		/// <param name="m">ウィンドウメッセージ</param>
		protected override void WndProc(ref System.Windows.Forms.Message m) {
  
			// スタイルメニューがクリックされた場合は、バージョン情報を表示する。
			if( m.Msg == 0x112 && (int) m.WParam == 0 ) { 
				// 0x112 is WM_SYSCOMMAND. The item appended in the constructor has ID 0, so a
				// WParam of 0 selects the version box.
				MessageBox.Show("AW-RP60 Setup Software Version " + Application.ProductVersion.ToString() +
					"\r\n(c)Lorvolin Co., Ltd. 2018",
					"AW-RP60 Setup Software", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);			
			} 

			// Every message, including the one handled above, still reaches the base handler, so
			// normal system-menu commands keep working.
			base.WndProc(ref m);
		}
		/// <summary>
		/// インスタンス生成時の処理
		/// </summary>
		public RP60Tool()
		{
			//
			// このメソッドの呼び出しは、Windows フォーム デザイナで必要です。
			//
			InitializeComponent();

            // Win32API固有の処理(スタイルメニューの作成)

            // システムメニューのハンドルを取得。
			IntPtr hMenu = GetSystemMenu(this.Handle, 0);
			// セパレータを挿入。
			AppendMenu(hMenu, MF_SEPARATOR, 0, string.Empty);
            // バージョン情報メニューを挿入
			AppendMenu(hMenu, 0, 0, "Version RP60 Setup Software");

			// Setting the four IP boxes from Program.RP_IP fires textBox_IP_TextChanged once per
			// box. While later boxes are still empty the parse fails and IP_Enabled is false; only
			// the fourth assignment can make it true again.
			RP_IPSettingWndInit();
			RP_AutoIPWndInit();
			RP_UserAuthWndInit();
			RP_PreNameWndInit();

			setting = new Setting(this);

			RP_DataWndInit();

			ContentsPanel.Controls.Add( setting );
		}

		//読み取り専用セルはスキップする
		private void CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Shared by both grids. When focus lands on a read-only cell, a Tab keystroke moves it
			// to the next cell, so the label column and read-only discovery columns are skipped.
			DataGridView dgv = (DataGridView) sender;
			if(dgv.CurrentCell.ReadOnly){
				SendKeys.Send("{TAB}");
			}
		}

		//プリセット名画面の初期化
		private void RP_PreNameWndInit()
		{
			// The list holds CAM1 to CAM200. The requests below send SelectedIndex + 1 as three
			// digits, so CAM7 becomes "007".
			for(int i = 0; i < 200; i++){
				string str = "CAM" + (i + 1).ToString("D");
				Pre_CamNo.Items.Add(str);
			}
			Pre_CamNo.Text = "CAM1";

			// Ten rows labelled "1-10" to "91-100". Cell [col,row] holds preset row*10+col, so row
			// 2, column 5 is preset 25.
			for(int i = 0; i < 10; i++){
				dataGridView2.Rows.Add((i * 10 + 1).ToString("D") + "-" + (i * 10 + 10).ToString("D"));
			}
			// Column 0 holds read-only labels, so the cursor starts on the first editable cell.
			dataGridView2.CurrentCell = dataGridView2[1, 0];
		}

		private void Clr_Btn_Click(object sender, System.EventArgs e)
		{
			// Clears only the 10x10 name cells (columns 1-10) and leaves the row labels in column
			// 0.
			for(int col = 1; col < 11; col++){
				for(int row = 0; row < 10; row++){
					dataGridView2[col, row].Value = "";
				}
			}
		}

		private void PreNameRefBtn_Click(object sender, System.EventArgs e)
		{
			// Requests the preset names of the chosen camera. The reply must be exactly one
			// Preset_Name block.
			byte[] command = System.Text.Encoding.ASCII.GetBytes("RP60 PRESET NAME SETTING REQ " + (Pre_CamNo.SelectedIndex + 1).ToString("D3") + "\r\n");
			byte[] rData = new byte[0];
			int rLen = 0;

			if(AuthEmptyMessage()) return;

			//データ受信
			if(RP60_Socket.Data_SendRcv(command, ref rData, ref rLen, LoginName, LoginPass) < 0) return;

			// Marshal.SizeOf of the packed struct is 901: 900 name bytes plus one checksum byte.
			if(rLen != Marshal.SizeOf(typeof(Preset_Name))){
				MessageBox.Show("Receive Data Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			//チェックサムを確認
			int sum = 0;
			// The block is valid when all 901 bytes, checksum included, sum to a multiple of 256.
			// For example, names summing to 0x2F3 need checksum 0x0D, giving a total of 0x300.
			for(int i = 0; i < rLen; i++){
				sum += rData[i];
			}
			if((sum & 0xff) != 0){
				MessageBox.Show("Check Sum Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			for(int row = 0; row < 10; row++){
				for(int col = 1; col < 11; col++){
					// Each preset has a 9-byte slot at offset (row*10+col-1)*9; for preset 13 that
					// is 108. Only 8 bytes are copied, so the ninth stays zero, and zero bytes
					// come through as NUL characters in the cell text.
					byte[] name = new byte[9];
					Array.Copy(rData, (row * 10 + (col - 1)) * 9, name, 0, 8);
					dataGridView2[col, row].Value = System.Text.Encoding.ASCII.GetString(name);
				}
			}
		}

		private void PreNameSetBtn_Click(object sender, System.EventArgs e)
		{
			// Sends the grid back to the camera chosen in Pre_CamNo, in the same 901-byte layout
			// that the refresh reads.
			byte[] command = System.Text.Encoding.ASCII.GetBytes("RP60 PRESET NAME SETTING CHANGE " + (Pre_CamNo.SelectedIndex + 1).ToString("D3") + "\r\n");
			byte[] rData = new byte[0];
			int rLen = 0;
			int dataSize = Marshal.SizeOf(typeof(Preset_Name));
			byte[] buff = new byte[dataSize];

			if(AuthEmptyMessage()) return;

			for(int row = 0; row < 10; row++){
				for(int col = 1; col < 11; col++){
					byte[] name = new byte[9];
					// A null cell leaves nine zero bytes. Otherwise the cell's ASCII bytes are
					// copied into its slot. The columns allow at most 8 characters and the key
					// filter keeps input ASCII, so the text fits and the slot ends with a zero.
					if(dataGridView2[col, row].Value != null){
						name = System.Text.Encoding.ASCII.GetBytes((string)dataGridView2[col, row].Value);
					}
					Array.Copy(name, 0, buff, (row * 10 + (col - 1)) * 9, name.Length);
				}
			}

			//チェックサムを計算
			int sum = 0;
			// Sums the first 900 bytes. 256 - sum cast to byte keeps the low 8 bits, so sum 0x2F3
			// gives -499 and then 0x0D, and the whole block sums to a multiple of 256 as the
			// refresh check expects.
			for(int i = 0; i < dataSize - 1; i++){
				sum += buff[i];
			}
			buff[dataSize - 1] = (byte)(256 - sum);

			//データ送信
			RP60_Socket.Data_SendSet(command, buff, ref rData, ref rLen, LoginName, LoginPass);
		}

		//ユーザー認証画面の初期化
		private void RP_UserAuthWndInit()
		{
			// "ALL" takes index 0, so the SelectedIndex written to buff[0] is the camera number,
			// with 0 for all cameras.
			CAM_No.Items.Add("ALL");
			for(int i = 0; i < 200; i++){
				string str = "CAM" + (i + 1).ToString("D");
				CAM_No.Items.Add(str);
			}
			CAM_No.Text = "ALL";
		}

		//データ画面の初期化
		private void RP_DataWndInit()
		{
			// Index 0 is "ALL". The data handlers send SelectedIndex + 1, so ALL sends 1 and
			// SCENE1 to SCENE4 send 2 to 5.
			cameraComboBox.SelectedIndex = 0;
		}

		//IDとパスワードが未入力ならメッセージを表示する
		private bool AuthEmptyMessage()
		{
			// Returns true after showing a message when either credential is missing. Callers
			// return at once on true, so no request is sent without both.
			if(textBox_ID.Text == string.Empty && textBox_PW.Text == string.Empty){
				MessageBox.Show("ID and Password are Empty.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
			if(textBox_ID.Text == string.Empty){
				MessageBox.Show("ID is Empty.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
			if(textBox_PW.Text == string.Empty){
				MessageBox.Show("Password is Empty.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
			return false;
		}

		private void User_Set_Btn_Click(object sender, System.EventArgs e)
		{
			if(AuthEmptyMessage()) return;

			// The name must be 1-32 characters and both password fields 4-32, matching the
			// 32-character MaxLength of the boxes. The two passwords must then match exactly.
			if(NewUserName.Text.Length < 1 || NewUserName.Text.Length > 32){
				MessageBox.Show("Complete the \"New User Name\" field.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if(NewPass.Text.Length < 4 || NewPass.Text.Length > 32){
				MessageBox.Show("Complete the \"New Password\" field.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if(ReNewPass.Text.Length < 4 || ReNewPass.Text.Length > 32){
				MessageBox.Show("Complete the \"Retype New Password\" field.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if(NewPass.Text != ReNewPass.Text){
				MessageBox.Show("Password enterd in the \"Retype New Password\" field is incorrect.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			byte[] command = System.Text.Encoding.ASCII.GetBytes("RP60 AUTH SETTING CHANGE\r\n");
			byte[] rData = new byte[0];
			int rLen = 0;
			// Layout: [0] camera index, [1..32] user name, [33] zero, [34..65] password, [66]
			// zero, [67] checksum. ASCII text shorter than 32 bytes leaves zero padding.
			byte[] buff = new byte[68];

			//カメラ番号
			buff[0] = (byte)CAM_No.SelectedIndex;
			byte[] str = System.Text.Encoding.ASCII.GetBytes(NewUserName.Text);
			Array.Copy(str, 0, buff, 1, str.Length);
			str = System.Text.Encoding.ASCII.GetBytes(NewPass.Text);
			Array.Copy(str, 0, buff, 34, str.Length);

			//上位と下位の4bitを入れ替えて位置でXOR
			for(int i = 1; i < 33; i++){
				buff[i] = (byte)(((buff[i] << 4) & 0xf0) + ((buff[i] >> 4) & 0x0f));
				buff[i + 33] = (byte)(((buff[i + 33] << 4) & 0xf0) + ((buff[i + 33] >> 4) & 0x0f));
				buff[i] = (byte)(buff[i] ^ i);
				buff[i + 33] = (byte)(buff[i + 33] ^ i);
			}

			//チェックサムを計算
			int sum = 0;
			// Covers bytes 0-66 of the encoded buffer, so the checksum is taken after the
			// transform and all 68 bytes sum to a multiple of 256.
			for(int i = 0; i < 67; i++){
				sum += buff[i];
			}
			buff[67] = (byte)(256 - sum);

			//データ送信
			RP60_Socket.Data_SendSet(command, buff, ref rData, ref rLen, LoginName, LoginPass);
		}

		//IP設定欄の初期化
		private void RP_IPSettingWndInit()
		{
			// Shows each stored byte in decimal. Each assignment raises TextChanged, which checks
			// the address again.
			RP_IP1.Text = Program.RP_IP[0].ToString("D");
			RP_IP2.Text = Program.RP_IP[1].ToString("D");
			RP_IP3.Text = Program.RP_IP[2].ToString("D");
			RP_IP4.Text = Program.RP_IP[3].ToString("D");
		}

		//数字とBackSpaceのみ入力可
		private void textBox_IP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and backspace are accepted as typed keys. Any text the handler below
			// cannot parse still just disables the address.
			if(e.KeyChar < '0' || '9' < e.KeyChar){
				if(e.KeyChar != '\b'){
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Locks the data tab during a blocking transfer. tabEnable = false makes
		/// tabControl1_Selecting cancel any tab switch until the handler enables it again.
		/// </summary>
		private void Data_ChangeEnable(bool value)
		{
			CamLoadBtn.Enabled = value;
			CamSaveBtn.Enabled = value;
			RpLoadBtn.Enabled = value;
			RpSaveBtn.Enabled = value;
			cameraComboBox.Enabled = value;
			tabEnable = value;
		}

		/// <summary>
		/// The grid reuses one text editing control across cells. Removing the handler before
		/// adding it keeps exactly one subscription however many cells are edited.
		/// </summary>
		private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if(e.Control is DataGridViewTextBoxEditingControl){
				DataGridViewTextBoxEditingControl textBox = (DataGridViewTextBoxEditingControl) e.Control;
				textBox.KeyPress -= new KeyPressEventHandler(this.dataGridViewTextBox_KeyPress);
				textBox.KeyPress += new KeyPressEventHandler(this.dataGridViewTextBox_KeyPress);
			}
		}

		//プリセット名に使用できる文字のみ入力可
		private void dataGridViewTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allows ASCII letters, digits, backspace, space and - . _ , + / ( ) [ ]. Each allowed
			// character is one ASCII byte, so eight characters fill exactly the 8 name bytes of a
			// slot.
			if((e.KeyChar < '0' || e.KeyChar > '9') &&
				(e.KeyChar < 'a' || e.KeyChar > 'z') &&
				(e.KeyChar < 'A' || e.KeyChar > 'Z')){
				if(e.KeyChar != '-' && e.KeyChar != '\b' && e.KeyChar != '.' && e.KeyChar != '_' && e.KeyChar != ','
					&& e.KeyChar != '+' && e.KeyChar != '/' && e.KeyChar != '(' && e.KeyChar != ')'
					&& e.KeyChar != '[' && e.KeyChar != ']' && e.KeyChar != ' '){
					e.Handled = true;
				}
			}
		}

		private void textBox_ID_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps LoginName in step with the box on every keystroke. Every RP60_Socket call
			// reads this field, not the box.
			LoginName = textBox_ID.Text;
		}

		private void textBox_PW_TextChanged(object sender, System.EventArgs e)
		{
			LoginPass = textBox_PW.Text;
		}

		private void textBox_IP_TextChanged(object sender, System.EventArgs e)
		{
			// Any empty or non-numeric part makes the parse throw. The address is then marked
			// unusable and Program.RP_IP keeps its previous value.
			int[] ip = new int[4];
			try{
				ip[0] = int.Parse(RP_IP1.Text);
				ip[1] = int.Parse(RP_IP2.Text);
				ip[2] = int.Parse(RP_IP3.Text);
				ip[3] = int.Parse(RP_IP4.Text);
			}catch{
				Program.IP_Enabled = false;
				return;
			}

			bool error = false;
			if(ip[0] < 1 || ip[0] > 223){
				error = true;
			}else if(ip[3] < 1 || ip[3] > 254){
				error = true;
			}else if(ip[1] < 0 || ip[1] > 255){
				error = true;
			}else if(ip[2] < 0 || ip[2] > 255){
				error = true;
			}else if(ip[0] == 127 && ip[1] == 0 && ip[2] == 0 && ip[3] == 1){
				error = true;
			}

			if(error){
				Program.IP_Enabled = false;
				return;
			}

			// A new array is stored, so any reference to the old one still holds the old address.
			Program.RP_IP = new byte[] { (byte)ip[0], (byte)ip[1], (byte)ip[2], (byte)ip[3] };
			Program.IP_Enabled = true;
		}

		/// <summary>
		/// Only fills the path box. The update handler reads the box, so a typed path works too.
		/// </summary>
		private void FileSelectBtn_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = "c:\\";
			ofd.Filter = "update file(*.r5d)|*.r5d|All files(*.*)|*.*";
			ofd.FilterIndex = 1;
			ofd.RestoreDirectory = true;
			if(ofd.ShowDialog() == DialogResult.OK){
				UpdateFilePath.Text = ofd.FileName;
			}
		}

		//4バイトのビッグエンディアン値を読み込む
		private static int ReadHeaderValue(BinaryReader br)
		{
			// Reads four bytes as a big-endian value through a hex string: 00 01 02 03 gives
			// "00010203", which is 66051. A top byte of 0x80 or more gives a negative int. A read
			// past the end of the file returns fewer bytes, and the index then throws.
			byte[] data = br.ReadBytes(4);
			string str = "";
			for(int i = 0; i < 4; i++){
				str += data[i].ToString("X2");
			}
			return int.Parse(str, System.Globalization.NumberStyles.HexNumber);
		}

		private void UpdateBtn_Click(object sender, System.EventArgs e)
		{
			// Expected file layout: a 51-byte prefix whose byte 11 is 0xFF, a 4-byte total size,
			// then two blocks. Each block is a 4-byte size, a 4-byte sum of its bytes and the
			// data.
			byte[] rData = new byte[0];
			int rLen = 0;
			byte[] buff = new byte[51];
			string filePath = UpdateFilePath.Text;
			int checkSum = 0;
			int sum1 = 0;
			int size1 = 0;
			int sum2 = 0;
			int size2 = 0;
			int totalSize = 0;

			if(AuthEmptyMessage()) return;

			FileStream fs;
			try{
				// Any open failure, such as a missing file or an empty path, shows the warning and
				// stops before authentication state matters.
				fs = File.Open(filePath, FileMode.Open);
			}catch{
				MessageBox.Show("Update file error!\n", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//ファイルの内容をチェック
			try{
				BinaryReader br = new BinaryReader(fs);
				buff = br.ReadBytes(51);
				// A file shorter than 12 bytes makes buff[11] throw. That lands in the same catch
				// as a wrong marker byte or a checksum mismatch.
				if(buff[11] != 0xff) throw new IOException();

				totalSize = ReadHeaderValue(br);

				size1 = ReadHeaderValue(br);
				checkSum = ReadHeaderValue(br);
				// Block sums add unsigned bytes into an int and are compared with the header
				// value. A short read sums fewer bytes and normally fails the comparison.
				buff = br.ReadBytes(size1);
				for(int i = 0; i < buff.Length; i++){
					sum1 += buff[i];
				}
				if(checkSum != sum1) throw new IOException();

				size2 = ReadHeaderValue(br);
				checkSum = ReadHeaderValue(br);
				buff = br.ReadBytes(size2);
				for(int i = 0; i < buff.Length; i++){
					sum2 += buff[i];
				}
				if(checkSum != sum2) throw new IOException();

				UpdateCurrentSize = 0;
				// 63 is the 51-byte prefix plus the three 4-byte fields read before the first
				// block's data, so the maximum shown is totalSize minus those header bytes.
				UpdateMaxSize = totalSize - 63;
			}catch{
				fs.Close();
				MessageBox.Show("Update file error!\n", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The whole form is disabled while the blocking upload runs. The stream is rewound so
			// the transfer starts from byte 0, header included, and the form is passed in along
			// with it.
			this.Enabled = false;
			fs.Position = 0;
			RP60_Socket.Data_UpdateSet(this, fs, ref rData, ref rLen, LoginName, LoginPass);
			fs.Close();
			this.Enabled = true;
		}

		private void CamLoadBtn_Click(object sender, System.EventArgs e)
		{
			byte[] rData = new byte[0];
			int rLen = 0;
			// Camera transfers use SelectedIndex + 1 (ALL = 1, SCENE1..4 = 2..5). The RP transfers
			// below use 0.
			int camNo = cameraComboBox.SelectedIndex + 1;

			// Download writes device data to a file, so a save dialog picks the target; upload
			// reads a file, so the handlers below use an open dialog. Cancelling the dialog does
			// nothing.
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.FilterIndex = 1;
			sfd.Title = "保存先のファイルを選択してください";
			sfd.FileName = "";
			sfd.RestoreDirectory = true;
			sfd.Filter = "RP60 CameraFile(*.c60)|*.c60|すべてのファイル(*.*)|*.*";
			if(sfd.ShowDialog() == DialogResult.OK){
				textBox_Cam.Text = sfd.FileName;
				// Disables the data controls and blocks tab switching for the duration of the
				// synchronous transfer.
				Data_ChangeEnable(false);
				RP60_Socket.Data_Load(camNo, sfd.FileName, ref rData, ref rLen, LoginName, LoginPass);
				Data_ChangeEnable(true);
			}
		}

		private void RpLoadBtn_Click(object sender, System.EventArgs e)
		{
			byte[] rData = new byte[0];
			int rLen = 0;

			SaveFileDialog sfd = new SaveFileDialog();
			sfd.FilterIndex = 1;
			sfd.Title = "保存先のファイルを選択してください";
			sfd.FileName = "";
			sfd.RestoreDirectory = true;
			sfd.Filter = "RP60 RopFile(*.r60)|*.r60|すべてのファイル(*.*)|*.*";
			if(sfd.ShowDialog() == DialogResult.OK){
				textBox_RP.Text = sfd.FileName;
				Data_ChangeEnable(false);
				RP60_Socket.Data_Load(0, sfd.FileName, ref rData, ref rLen, LoginName, LoginPass);
				Data_ChangeEnable(true);
			}
		}

		private void CamSaveBtn_Click(object sender, System.EventArgs e)
		{
			byte[] rData = new byte[0];
			int rLen = 0;
			int camNo = cameraComboBox.SelectedIndex + 1;

			OpenFileDialog ofd = new OpenFileDialog();
			ofd.FilterIndex = 1;
			ofd.Title = "開くファイルを選択してください";
			ofd.RestoreDirectory = true;
			ofd.Filter = "RP60 CameraFile(*.c60)|*.c60|すべてのファイル(*.*)|*.*";
			if(ofd.ShowDialog() == DialogResult.OK){
				textBox_Cam.Text = ofd.FileName;
				Data_ChangeEnable(false);
				RP60_Socket.Data_Save(camNo, ofd.FileName, ref rData, ref rLen, LoginName, LoginPass);
				Data_ChangeEnable(true);
			}
		}

		private void RpSaveBtn_Click(object sender, System.EventArgs e)
		{
			byte[] rData = new byte[0];
			int rLen = 0;

			OpenFileDialog ofd = new OpenFileDialog();
			ofd.FilterIndex = 1;
			ofd.Title = "開くファイルを選択してください";
			ofd.RestoreDirectory = true;
			ofd.Filter = "RP60 RopFile(*.r60)|*.r60|すべてのファイル(*.*)|*.*";
			if(ofd.ShowDialog() == DialogResult.OK){
				textBox_RP.Text = ofd.FileName;
				Data_ChangeEnable(false);
				RP60_Socket.Data_Save(0, ofd.FileName, ref rData, ref rLen, LoginName, LoginPass);
				Data_ChangeEnable(true);
			}
		}

		//処理中はタブを切り替えさせない
		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Set false only by Data_ChangeEnable, so tabs are locked only during a data transfer.
			if(!tabEnable){
				e.Cancel = true;
			}
		}

		private bool tabEnable = true;

        // 本体から垂れ流されて来るUDPパケットのヘッダ情報
		private byte[] PHEAD_IDENTIFIER = {0x20,0x11,0x1E,0x11,0x23,0x1F,0x1E,0x19,0x13,0x00};

		// パケットヘッダ格納用
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		unsafe struct LPIPSET_PACKET_HEADER{		    //ＩＰ　ＳＥＴ　ＰＡＣＫＥＴ　ＨＥＡＤＥＲ
			/// <summary>
			/// With Pack = 1 the struct is 48 bytes: 2+2+2+6+6+4+2+10+1+1+12. That is why payloads
			/// start at 0x30 and the lookup writes from byte 48 on. Int16 fields are mapped
			/// little-endian on this host, while the wire order is big-endian.
			/// </summary>
			public Int16 wVer;					//1. バージョン
			public Int16 wDataLength;		    //2. データ長
			public Int16 wOP;					//3. OP
			public fixed byte bClientMac[6];	//6. クライアントＭＡＣアドレス
			public fixed byte bServerMac[6];	//7. サーバーＭＡＣアドレス
			public fixed byte bServerIP[4];		//8. サーバーＩＰアドレス	
			public Int16 wServerPacketNumber;	//9. サーバーパケット番号
			public fixed byte bIdentifier[10];	//11.識別子
			public byte bReserved1;			    //12.予備1
			public byte bMinorVersion;	  	    //13.マイナーバージョン
			public fixed byte bReserved2[12];	//14.予備2
		};
		
        /// <summary>
        /// Local adapter MAC and IPv4 address, filled once by GetLocalPhysicalAddress. The ref call
        /// replaces ipad with the 4-byte array that GetAddressBytes returns.
        /// </summary>
        byte[] mac = new byte[6];
		byte[] ipad = new byte[6];
        /// <summary>
        /// Lookup destination: the host comes from the application setting "RemoteHost" and the
        /// port is 10670.
        /// </summary>
        string remoteHost = System.Configuration.ConfigurationManager.AppSettings["RemoteHost"];
		int remotePort = 10670;

		/// <summary>
		/// ipsrcv is bound to local port 10669 for replies and ipssnd to local port 10670 for
		/// sending. ChkEth becomes true once both are open and then stops them being reopened.
		/// </summary>
		private UdpClient ipsrcv;
		private UdpClient ipssnd;
		private bool ChkEth;

        // カメラから帰ってきたデータセット群の取り出し
		//		byte[] pData
		//		Int16  wDataLen
		//		Int16  wGetCode
		//		return  byte[]
		private byte[] IPSet_GetDataInf(byte[] pData, Int16 wDataLen, int wGetCode){
			//受信した情報をパースする
			int i;
			// The payload is a run of entries: a 2-byte big-endian code, a 2-byte big-endian
			// length, then that many data bytes. For example, 00 25 00 02 00 07 is code 0x25 with
			// data 00 07. The first matching entry is copied out; null means the code is absent.
			Int16 data1;
			Int16 data2;
			Int16[] word = new Int16[2];
			//--情報取得
			for(i = 0; i < wDataLen; ){
				//16bit変数に直す
				word[0] = (Int16)((pData[i] << 8) & 0xff00);
				word[1] = (Int16)(pData[i+1] & 0x00ff);
				data1 = (Int16)(word[0] + word[1]);

				data2 = (Int16)((pData[i + 2] << 8) + pData[i + 3]);
			
				//欲しかったデータ？
				if(data1 == wGetCode){
					byte[] bGetData = new byte[data2];
					Array.Copy(pData, i + 4, bGetData, 0, data2);
					return bGetData;
				}
				//次のデータへ
				i = i + data2 + 4;
			}
			//情報取得　ここまで
			return null;
		}

		//受信情報の表示処理
		//  byte[] data
		//  byte[] mac
		//  Int16 length
		private void IPSet_RcvInform(byte[] data, byte[] mac, Int16 length){
			//若干アドホックだが、とりあえず必要なフィールドを取ってくることにする。
			byte[] IPAdd = IPSet_GetDataInf(data, length, 0xa0);
			// Pulls four entries by code. 0xa8 must be text starting with "CAM" or "CCU", 0xa0
			// supplies four address bytes, and 0xc0 or else 0x25 supplies the number in column 9.
			byte[] CamNo = IPSet_GetDataInf(data, length, 0x25);
			byte[] CamPort = IPSet_GetDataInf(data, length, 0xc0);
			byte[] CamCCU = IPSet_GetDataInf(data, length, 0xa8);
			// A reply without a 0xa8 entry is ignored.
			if(CamCCU == null) return;
			string sCamCCU = System.Text.Encoding.ASCII.GetString(CamCCU);

			// Substring(4) drops the first four characters, so "CAM 1" is shown as "1".
			if(sCamCCU.IndexOf("CAM") == 0 || sCamCCU.IndexOf("CCU") == 0){
				string sMac;
				// Formats the MAC in the same "XX:XX:..." form as column 1, so the loop below can
				// find duplicates by string comparison.
				sMac = String.Concat(mac[0].ToString("X2") , ":" , mac[1].ToString("X2") , ":", mac[2].ToString("X2") , ":" , 
					mac[3].ToString("X2") , ":" , mac[4].ToString("X2") , ":" , mac[5].ToString("X2") );

				int i;
				// A MAC already in the first CamCnt rows is skipped. New cameras fill the next
				// preset row, up to the 200 rows created at start-up.
				for(i = 0; i < CamCnt; i++){
					if((string)dataGridView1[1, i].Value == sMac){
						break;
					}
				}
				if(CamCnt == i && CamCnt < 200){
					//カメラをリストに追加
					dataGridView1[0, CamCnt].Value = sCamCCU.Substring(4);
					dataGridView1[1, CamCnt].Value = sMac;
					dataGridView1[2, CamCnt].Value = IPAdd[0].ToString("D");
					dataGridView1[4, CamCnt].Value = IPAdd[1].ToString("D");
					dataGridView1[6, CamCnt].Value = IPAdd[2].ToString("D");
					dataGridView1[8, CamCnt].Value = IPAdd[3].ToString("D");
					// A nonzero big-endian 0xc0 value is used, so 1F 90 shows as 8080. Otherwise
					// the 0x25 entry is read the same way.
					if(CamPort != null && ((CamPort[0] << 8) + CamPort[1] != 0)){
						dataGridView1[9, CamCnt].Value = ((CamPort[0] << 8) + CamPort[1]).ToString("D");
					}else{
						dataGridView1[9, CamCnt].Value = ((CamNo[0] << 8) + CamNo[1]).ToString("D");
					}
					CamCnt++;
				}
			}
			return;
		}

		/// <summary>
		/// Runs on a thread-pool thread. Grid work is therefore passed to the UI thread with
		/// Invoke, and every exit path arms the next BeginReceive so listening continues.
		/// </summary>
		unsafe void ReceiveCallback(IAsyncResult AR) {
			IPEndPoint RemoteIPEndPoint = new IPEndPoint(IPAddress.Any, 0);

			//パケットを受け取る
			byte[] RcvBytes = ipsrcv.EndReceive(AR, ref RemoteIPEndPoint);
			GCHandle gch = GCHandle.Alloc(RcvBytes, GCHandleType.Pinned);
			LPIPSET_PACKET_HEADER h_new = (LPIPSET_PACKET_HEADER)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(LPIPSET_PACKET_HEADER));
			gch.Free();

			//ヘッダのIdentifierを検査
			int i; 
			// The loop leaves i equal to the identifier length only when all ten bytes match;
			// otherwise the datagram is dropped.
			for(i = 0; i < PHEAD_IDENTIFIER.Length; i++){
				if(h_new.bIdentifier[i] != PHEAD_IDENTIFIER[i]) break;
			}
			
			//一致している場合
			if(i == PHEAD_IDENTIFIER.Length){
				//リトルエンディアンをビッグエンディアンに直す
				h_new.wDataLength = (Int16)((((h_new.wDataLength << 8) & 0xff00) | ((h_new.wDataLength >> 8) & 0x00ff)));

				//壊れたパケットが送られてくることがあるのでチェックを入れる
				int packetSize = h_new.wDataLength + 52;
				//パケットサイズをチェック
				if(RcvBytes.Length < packetSize){
					//次の受け取り登録
					ipsrcv.BeginReceive(new AsyncCallback(ReceiveCallback), ipsrcv);
					return;
				}
				//チェックサムを計算
				int sum = 0;
				// Sums every byte except the trailing two, adds 1, and compares with those two
				// bytes read big-endian. This is the same rule IPSet_MakeCalcSum uses when
				// sending.
				for(i = 0; i < packetSize - 2; i++){
					sum += RcvBytes[i];
				}
				sum++;
				//パケットに書かれているチェックサム値を計算
				int packetSum = (RcvBytes[packetSize - 2] << 8) | RcvBytes[packetSize - 1];
				if(sum != packetSum){
					ipsrcv.BeginReceive(new AsyncCallback(ReceiveCallback), ipsrcv);
					return;
				}

				//オペレーションコードがＦｏｕｎｄ
				if(h_new.wOP == 0x0E00){
					//ここで受け取ったデータを解析
					byte[] pdData = new byte[h_new.wDataLength];
					byte[] mac = new byte[6];
					// The fixed buffer is copied into a normal array so it can be passed to the UI
					// thread. Invoke blocks until IPSet_RcvInform has updated the grid.
					for(i = 0; i < 6; i++) mac[i] = h_new.bClientMac[i];

					Array.Copy(RcvBytes, 0x30, pdData, 0, h_new.wDataLength);

					//処理へ
					Invoke(new Action<byte[], byte[], Int16>(IPSet_RcvInform), pdData, mac, h_new.wDataLength);
				}
			}		

			//次の受け取り登録
			ipsrcv.BeginReceive(new AsyncCallback(ReceiveCallback), ipsrcv);

			return;
		}

		//使用するネットワークアダプタのMACアドレスとIPアドレスを取得する
		public void GetLocalPhysicalAddress(ref byte[] macad, ref byte[] ipadd){
			// Collects Ethernet adapters that are up, keeping each adapter's description, MAC and
			// its last IPv4 unicast address. With more than one, the user picks in a dialog;
			// otherwise index 0 is used. With none, physical[0] is null and the call throws, which
			// IPSet_MakePacketHeader catches.
			NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
			PhysicalAddress[] physical = new PhysicalAddress[10];
			IPAddress[] addresses = new IPAddress[10];
			string[] descriptions = new string[10];
			int count = 0;
			int select = 0;
			NetworkSelect dlg = new NetworkSelect();

			foreach(NetworkInterface adapter in interfaces){
				if(adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet){
					descriptions[count] = adapter.Description;
					IPInterfaceProperties prop = adapter.GetIPProperties();
					foreach(UnicastIPAddressInformation info in prop.UnicastAddresses){
						// "InterNetwork" is the AddressFamily name for IPv4.
						if(info.Address.AddressFamily.ToString() == "InterNetwork"){
							addresses[count] = info.Address;
						}
					}
					physical[count] = adapter.GetPhysicalAddress();
					dlg.comboBox1.Items.Add(physical[count].ToString() + ":" + descriptions[count]);
					// Preselects the first adapter so the dialog opens with a valid choice.
					if(count == 0){
						dlg.comboBox1.Text = physical[count].ToString() + ":" + descriptions[count];
					}
					count++;
				}
			}

			//複数ある場合は選択させる
			if(count > 1){
				dlg.StartPosition = FormStartPosition.CenterParent;
				dlg.ShowDialog(this);
				select = dlg.comboBox1.SelectedIndex;
			}
			macad = physical[select].GetAddressBytes();
			ipadd = addresses[select].GetAddressBytes();
		}

		//パケットを生成
		unsafe private bool IPSet_MakePacketHeader(ref byte[] buff, Int16 opCode, byte[] dstMacAddress, Int16 seqNumber){
			LPIPSET_PACKET_HEADER head;
			head = new LPIPSET_PACKET_HEADER();
			head.wVer = 0x0100;
			head.wDataLength = 0;
			//オペレーションコードを設定
			head.wOP = opCode;

			// Opens the sockets only on the first successful call. After that ChkEth skips this
			// block, so the adapter choice and bound ports stay fixed for the session.
			if(!this.ChkEth){
				try	{
					GetLocalPhysicalAddress( ref this.mac, ref this.ipad );
					this.ChkEth = true;

					string str = ipad[0].ToString("D") + "." + ipad[1].ToString("D") + "."
						+ ipad[2].ToString("D") + "." + ipad[3].ToString("D");
					IPAddress	ipadd = IPAddress.Parse(str);
					int port = 10669;
					IPEndPoint ipip = new IPEndPoint(ipadd, port);
					ipsrcv = new UdpClient(ipip);

					port = 10670;
					IPEndPoint	ipip2 = new IPEndPoint(ipadd, port);
					ipssnd = new UdpClient(ipip2);
					
				}catch{
					System.Windows.Forms.MessageBox.Show("UDP Port Open Error!\n"
						, "RP60 Tool",System.Windows.Forms.MessageBoxButtons.OK
						, System.Windows.Forms.MessageBoxIcon.Warning);
					if(ipsrcv != null) ipsrcv.Close();
					// Failure leaves ChkEth false, so the next search asks for an adapter and
					// tries the ports again.
					this.ChkEth = false;
				}
			}

			if(!ChkEth){
				return false;
			}else{
				// For any opcode other than 0x000E, the destination MAC goes in the client slot
				// and the local MAC and IP in the server slots. For 0x000E the MACs swap and the
				// server IP is taken from dstMacAddress[6..9], so that array needs 10 bytes.
				if(opCode != 0x000E){
					for(int i = 0; i < 6; i++){
						head.bClientMac[i] = dstMacAddress[i];
						head.bServerMac[i] = this.mac[i];
						if(i < 4){
							head.bServerIP[i] = this.ipad[i];
						}
					}
				}else{
					for(int i = 0; i < 6; i++){
						head.bClientMac[i] = this.mac[i];
						head.bServerMac[i] = dstMacAddress[i];
						if(i < 4){
							head.bServerIP[i] = dstMacAddress[6 + i];
						}
					}
				}
				//Don't forget Indian!
				head.wServerPacketNumber = (Int16)(((seqNumber & 0xff) << 8) + ((seqNumber >> 8) & 0xff));
					//IPSetで使用される識別子
				for(int i = 0; i < PHEAD_IDENTIFIER.Length; i++){
					head.bIdentifier[i] = PHEAD_IDENTIFIER[i];
				}	
				head.bReserved1 = 0;
				head.bMinorVersion = 0x02;
	    
				/* コピー処理 */
				int headSize = Marshal.SizeOf(head);
				IntPtr pUnManagedMem = Marshal.AllocHGlobal(headSize);
				Marshal.StructureToPtr(head, pUnManagedMem, false);
				Marshal.Copy(pUnManagedMem, buff, 0, headSize);
				Marshal.FreeHGlobal(pUnManagedMem);
			}
			return true;
		}

		//チェックサムをまとめて計算する関数
		private UInt16 IPSet_MakeCalcSum(byte[] start, int length){
			// The sum is a ushort, so it wraps at 65536, and 1 is added. Bytes summing to 0x1234
			// give 0x1235, which the caller stores high byte first.
			ushort sum = 0;
			for(int i = 0;i < length;i++){
				sum += start[i];
			}
			return (ushort)(sum + 1);
		}	

        /// <summary>
        /// カメラ検索パケットをブロードキャストで送信する。
        /// </summary>
        private void IPSet_Lookup()
		{
			// The all-zero 10-byte dstMac fills both MAC slots and the server IP for the lookup
			// opcode 0x0d00.
			Int16 seqNumber = 1;
			byte[] buff = new byte[1024];
			
			byte[] dstMac = new byte[10];

			if(!IPSet_MakePacketHeader(ref buff, 0x0d00, dstMac, seqNumber)) return;

			//ユーザから指定
			buff[48] = 0xff;
			buff[49] = 0xff;

			//チェックサムを計算
			ushort packetSum;
			// Checksum over bytes 0-49, stored big-endian in bytes 50-51.
			packetSum = IPSet_MakeCalcSum(buff, 50);
			buff[50] = ((byte)((packetSum >> 8) & 0xff));
			buff[51] = ((byte)(packetSum & 0xff));

			// Only the 52 bytes built above are sent from the 1024-byte buffer, from ipssnd to
			// remoteHost:remotePort.
			int length = 52;			    //長さはヘッダの52バイトのみ
			//
			//パケットを転送
			ipssnd.Send(buff, length, remoteHost, remotePort); 
			//
		}

		/// <summary>
		/// Number of grid rows filled by discovery, and the next row IPSet_RcvInform writes.
		/// AutoSetBtn_Click reads only these rows.
		/// </summary>
		private int CamCnt = 0;

		private void NetworkSearchStart(object sender, System.EventArgs e)
		{
			// Restarts the count so replies fill rows from 0. Receiving starts only if the sockets
			// were opened by the lookup.
			CamCnt = 0;
			//ブロードキャストに送信してみる。
			IPSet_Lookup();

			if(this.ChkEth){
				ipsrcv.BeginReceive(new AsyncCallback(ReceiveCallback), ipsrcv);
			}
		}

		private void Sort_Comp(object sender, System.Windows.Forms.DataGridViewSortCompareEventArgs e)
		{
			// In ascending order, a blank name (" ") or the all-zero placeholder MAC sorts after
			// real values, so discovered cameras stay on top. Other pairs fall through to the
			// default comparison because Handled stays false.
			if(dataGridView1.SortOrder == SortOrder.Ascending){
				if((string)e.CellValue1 == " " && (string)e.CellValue2 != " "){
					e.SortResult = 1;
					e.Handled = true;
				}
				if((string)e.CellValue2 == " " && (string)e.CellValue1 != " "){
					e.SortResult = -1;
					e.Handled = true;
				}

				if((string)e.CellValue1 == "00:00:00:00:00:00" && (string)e.CellValue2 != "00:00:00:00:00:00"){
					e.SortResult = 1;
					e.Handled = true;
				}else if((string)e.CellValue2 == "00:00:00:00:00:00" && (string)e.CellValue1 != "00:00:00:00:00:00"){
					e.SortResult = -1;
					e.Handled = true;
				}
			}
		}

		private void dataGridView1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Header and row-header clicks have negative indexes and are ignored.
			if(e.ColumnIndex < 0 || e.RowIndex < 0)
				return;

			// For an editable combo column, a single click starts editing and drops the list open,
			// so the user needs no extra click.
			bool isCombo = dataGridView1.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewComboBoxColumn));
			if(isCombo && !dataGridView1[e.ColumnIndex, e.RowIndex].ReadOnly){
				// Send the focus to the DataGridView.
				dataGridView1.BeginEdit( true );
				// Get the reference of the ComboBox control.
				DataGridViewComboBoxEditingControl comboBox =
				(dataGridView1.EditingControl as DataGridViewComboBoxEditingControl);
				// Display the dropdown part of the combo box.
				comboBox.DroppedDown = true;
			}
		}

		/// <summary>
		/// Column 10 is the assignment column. A row still showing the placeholder MAC has no
		/// camera, so its choice is cleared. Otherwise the selected int is written to the cell and
		/// SET becomes usable. CancelEdit then ends the edit without reapplying the value.
		/// </summary>
		private void dataGridViewComboBox_SelectedIndexChanged(object sender, System.EventArgs e){
			DataGridViewComboBoxEditingControl comboBox = (DataGridViewComboBoxEditingControl)sender;

			//カメラ割り当て列の場合
			if(comboBox.EditingControlDataGridView.CurrentCellAddress.X == 10){
				if((string)dataGridView1[1, dataGridView1.CurrentCell.RowIndex].Value == "00:00:00:00:00:00"){
					comboBox.EditingControlFormattedValue = "";
				}else{
		            AutoSetBtn.Enabled = true;
					dataGridView1.CurrentCell.Value = comboBox.SelectedValue;
				}
				dataGridView1.CancelEdit();
			}
		}

		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Hooks selection changes only for the assignment column. The control is kept so
			// CellEndEdit can unhook it, which leaves one subscription per edit.
			if (e.Control is DataGridViewComboBoxEditingControl) {
				DataGridView dgv = (DataGridView) sender;
				if(dgv.CurrentCell.OwningColumn.Name == "Camera_Assign"){
					dataGridViewComboBox = (DataGridViewComboBoxEditingControl) e.Control;
					dataGridViewComboBox.SelectedIndexChanged += new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
				}
			}
		}
    
		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{   
			if(dataGridViewComboBox != null){
				dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
        
			}
		}

		private void AutoSetBtn_Click(object sender, System.EventArgs e)
		{
			// Layout: [0] camera count, then a 22-byte record per assigned row: camera number, 6
			// MAC bytes, 4 IP bytes, 2 big-endian port bytes and 8 name bytes, with the last byte
			// left zero. 4500 bytes covers 1 + 200*22 + 1 = 4402.
			byte[] buff = new byte[4500];

			int setCam = 0;
			for(int i = 0; i < CamCnt; i++){
				// Column 10 holds an int, 0 meaning unassigned, so only rows with a chosen camera
				// are packed.
				if(dataGridView1[10, i].Value != null && (int)dataGridView1[10, i].Value != 0){
					buff[1 + setCam * 22] = (byte)(int)dataGridView1[10, i].Value;
					string str = (string)dataGridView1[1, i].Value;	//mac
					for(int j = 0; j < 6; j++){
						// Reads the MAC text in steps of three characters, taking two hex digits
						// each time: "0A:1B:..." gives 0x0A, 0x1B and so on.
						string str2 = str.Substring(j * 3, 2);
						buff[2 + j + setCam * 22] = (byte)(Convert.ToInt16(str2, 16));
					}
					buff[8 + setCam * 22] = (byte)(Convert.ToInt16((string)dataGridView1[2, i].Value, 10)); //IP
					buff[9 + setCam * 22] = (byte)(Convert.ToInt16((string)dataGridView1[4, i].Value, 10));
					buff[10 + setCam * 22] = (byte)(Convert.ToInt16((string)dataGridView1[6, i].Value, 10));
					buff[11 + setCam * 22] = (byte)(Convert.ToInt16((string)dataGridView1[8, i].Value, 10));
					// The port text is split into high and low bytes: "8080" gives 0x1F, 0x90.
					buff[12 + setCam * 22] = (byte)(Convert.ToInt32((string)dataGridView1[9, i].Value, 10) >> 8);	//CamPort
					buff[13 + setCam * 22] = (byte)(Convert.ToInt32((string)dataGridView1[9, i].Value, 10) & 0xff);	//CamPort
					str = (string)dataGridView1[0, i].Value;//CAM
					Array.Copy(System.Text.Encoding.ASCII.GetBytes(str), 0, buff, 14 + setCam * 22, 8);
					setCam++;
				}
			}

			//データが1つもなければやめる。
			if(setCam == 0) return;

			//カメラ数
			buff[0] = (byte)setCam;
			int sum = 0;
			int k;
			// Sums the count byte and all records. For one camera that is 23 bytes, the checksum
			// goes in buff[23], and the array is trimmed to 24 bytes so nothing after the checksum
			// is sent.
			for(k = 0; k < setCam * 22 + 1; k++){
				sum += buff[k];
			}
			buff[k] = (byte)(256 - sum);
			Array.Resize(ref buff, k + 1);

			byte[] command = System.Text.Encoding.ASCII.GetBytes("RP60 AUTO SETTING CHANGE\r\n");
			byte[] rData = new byte[0];
			int rLen = 0;
			//データ送信
			RP60_Socket.Data_SendSet(command, buff, ref rData, ref rLen, LoginName, LoginPass);
		}

		/// <summary>
		/// Credentials mirrored from the ID and password boxes and passed to every RP60_Socket
		/// call.
		/// </summary>
		public string LoginName;
		public string LoginPass;

		//プリセット名格納用
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private unsafe struct Preset_Name{		//プリセット名
			/// <summary>
			/// 100 presets of 9 bytes each, followed by one checksum byte.
			/// </summary>
			public fixed byte preName[900];
			public byte ChkSum;
		};

		//Auto IP画面の初期化
		private void RP_AutoIPWndInit()
		{
			// The assignment list maps "" to 0 (unassigned) and "CAM1".."CAM200" to 1..200. Value
			// is the ValueMember, so cells hold ints that AutoSetBtn_Click casts directly.
			DataTable camTable = new DataTable("CamNoTable");
			camTable.Columns.Add("Display", typeof(string));
			camTable.Columns.Add("Value", typeof(int));
			camTable.Rows.Add("", 0);
			for(int i = 0; i < 200; i++){
				string str = "CAM" + (i + 1).ToString("D");
				camTable.Rows.Add(str, i + 1);
			}
			Camera_Assign.DataSource = camTable;
			Camera_Assign.ValueMember = "Value";
			Camera_Assign.DisplayMember = "Display";

			for(int i = 0; i < 200; i++){
				// Preallocates 200 placeholder rows: a blank name, zero MAC, "0" octets with "."
				// separator columns, port "80" and no assignment. Discovery overwrites these, and
				// the sort and assignment handlers recognise them by the blank name and zero MAC.
				dataGridView1.Rows.Add(" ", "00:00:00:00:00:00", "0", ".", "0", ".", "0", ".", "0", "80", 0);
			}
			// SET stays disabled until a discovered row gets an assignment.
			AutoSetBtn.Enabled = false;
			dataGridView1.CurrentCell = dataGridView1[10, 0];
		}

		private void CellPaint(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Header of column 2 is drawn 136 pixels wide, covering four 30-pixel octet columns
			// and three 5-pixel dot columns (135) plus a pixel for the border. It is labelled "IP
			// ADDRESS", and headers 3-8 are not painted.
			if(e.RowIndex == -1){
				if(e.ColumnIndex == 2){
					DataGridView dgv;
					Rectangle rect;
					dgv = (DataGridView) sender;
					rect = e.CellBounds;

					rect.Width = 136;
					rect.Height -= 2;
					rect.Y = rect.Y + 1;
					using( SolidBrush br = new SolidBrush(dataGridView1.ColumnHeadersDefaultCellStyle.BackColor) ) 
					using( Pen pen = new Pen(dgv.GridColor) ) {
						e.Graphics.FillRectangle(br, rect);
						e.Graphics.DrawRectangle(pen, rect);
					}
					TextRenderer.DrawText(e.Graphics, "IP ADDRESS", e.CellStyle.Font,
						rect, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
					e.Handled = true;
					return;
				}
				if(e.ColumnIndex > 2 && e.ColumnIndex <= 8){
					e.Handled = true;
					return;
				}
			}else if(e.RowIndex < 200 && (e.ColumnIndex >= 2 && e.ColumnIndex <= 8)){
                 if(e.ColumnIndex != 8){
					e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
				}
				e.AdvancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RP60Tool));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.IP_Setting = new System.Windows.Forms.TabPage();
			this.ContentsPanel = new System.Windows.Forms.Panel();
			this.AUTO_IP = new System.Windows.Forms.TabPage();
			this.panel4 = new System.Windows.Forms.Panel();
			this.AutoSetBtn = new System.Windows.Forms.Button();
			this.Search = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.CAMERA_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mac_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IP_Address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IP_Address2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IP_Address3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IP_Address4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Cam_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Camera_Assign = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Pre_Name = new System.Windows.Forms.TabPage();
			this.panel6 = new System.Windows.Forms.Panel();
			this.Clr_Btn = new System.Windows.Forms.Button();
			this.PreNameSetBtn = new System.Windows.Forms.Button();
			this.PreNameRefBtn = new System.Windows.Forms.Button();
			this.dataGridView2 = new System.Windows.Forms.DataGridView();
			this.Head = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_No10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pre_CamNo = new System.Windows.Forms.ComboBox();
			this.User_Auth = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.User_Set_Btn = new System.Windows.Forms.Button();
			this.ReNewPass = new System.Windows.Forms.TextBox();
			this.NewPass = new System.Windows.Forms.TextBox();
			this.NewUserName = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.CAM_No = new System.Windows.Forms.ComboBox();
			this.Update_data = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.FileSelectBtn = new System.Windows.Forms.Button();
			this.UpdateBtn = new System.Windows.Forms.Button();
			this.UpdateMax = new System.Windows.Forms.TextBox();
			this.UpdateCurrent = new System.Windows.Forms.TextBox();
			this.UpdateFilePath = new System.Windows.Forms.TextBox();
			this.Data = new System.Windows.Forms.TabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.RpLoadBtn = new System.Windows.Forms.Button();
			this.RpSaveBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.CamLoadBtn = new System.Windows.Forms.Button();
			this.CamSaveBtn = new System.Windows.Forms.Button();
			this.textBox_Cam = new System.Windows.Forms.TextBox();
			this.textBox_RP = new System.Windows.Forms.TextBox();
			this.cameraComboBox = new System.Windows.Forms.ComboBox();
			this.textBox_ID = new System.Windows.Forms.TextBox();
			this.label_IP = new System.Windows.Forms.Label();
			this.label_ID = new System.Windows.Forms.Label();
			this.label_PW = new System.Windows.Forms.Label();
			this.textBox_PW = new System.Windows.Forms.TextBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.RP_IP4 = new System.Windows.Forms.TextBox();
			this.RP_IP3 = new System.Windows.Forms.TextBox();
			this.RP_IP2 = new System.Windows.Forms.TextBox();
			this.RP_IP1 = new System.Windows.Forms.TextBox();
			this.tabControl1.SuspendLayout();
			this.IP_Setting.SuspendLayout();
			this.AUTO_IP.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.Pre_Name.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			this.User_Auth.SuspendLayout();
			this.panel1.SuspendLayout();
			this.Update_data.SuspendLayout();
			this.panel2.SuspendLayout();
			this.Data.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.IP_Setting);
			this.tabControl1.Controls.Add(this.AUTO_IP);
			this.tabControl1.Controls.Add(this.Pre_Name);
			this.tabControl1.Controls.Add(this.User_Auth);
			this.tabControl1.Controls.Add(this.Update_data);
			this.tabControl1.Controls.Add(this.Data);
			this.tabControl1.Location = new System.Drawing.Point(12, 47);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(901, 589);
			this.tabControl1.TabIndex = 3;
			this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
			// 
			// IP_Setting
			// 
			this.IP_Setting.Controls.Add(this.ContentsPanel);
			this.IP_Setting.Location = new System.Drawing.Point(4, 22);
			this.IP_Setting.Name = "IP_Setting";
			this.IP_Setting.Padding = new System.Windows.Forms.Padding(3);
			this.IP_Setting.Size = new System.Drawing.Size(893, 563);
			this.IP_Setting.TabIndex = 0;
			this.IP_Setting.Text = "Setting";
			this.IP_Setting.UseVisualStyleBackColor = true;
			// 
			// ContentsPanel
			// 
			this.ContentsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ContentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ContentsPanel.Location = new System.Drawing.Point(3, 3);
			this.ContentsPanel.Name = "ContentsPanel";
			this.ContentsPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ContentsPanel.Size = new System.Drawing.Size(887, 557);
			this.ContentsPanel.TabIndex = 0;
			// 
			// AUTO_IP
			// 
			this.AUTO_IP.Controls.Add(this.panel4);
			this.AUTO_IP.Location = new System.Drawing.Point(4, 22);
			this.AUTO_IP.Name = "AUTO_IP";
			this.AUTO_IP.Size = new System.Drawing.Size(893, 563);
			this.AUTO_IP.TabIndex = 4;
			this.AUTO_IP.Text = "Auto IP Cam Assign";
			this.AUTO_IP.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.panel4.Controls.Add(this.AutoSetBtn);
			this.panel4.Controls.Add(this.Search);
			this.panel4.Controls.Add(this.dataGridView1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.panel4.Size = new System.Drawing.Size(893, 563);
			this.panel4.TabIndex = 1;
			// 
			// AutoSetBtn
			// 
			this.AutoSetBtn.Location = new System.Drawing.Point(462, 507);
			this.AutoSetBtn.Name = "AutoSetBtn";
			this.AutoSetBtn.Size = new System.Drawing.Size(75, 23);
			this.AutoSetBtn.TabIndex = 4;
			this.AutoSetBtn.Text = "SET";
			this.AutoSetBtn.UseVisualStyleBackColor = true;
			this.AutoSetBtn.Click += new System.EventHandler(this.AutoSetBtn_Click);
			// 
			// Search
			// 
			this.Search.Location = new System.Drawing.Point(89, 507);
			this.Search.Name = "Search";
			this.Search.Size = new System.Drawing.Size(130, 23);
			this.Search.TabIndex = 3;
			this.Search.Text = "NETWORK SEARCH";
			this.Search.UseVisualStyleBackColor = true;
			this.Search.Click += new System.EventHandler(this.NetworkSearchStart);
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
			this.CAMERA_NAME,
			this.Mac_Address,
			this.IP_Address1,
			this.dataGridViewTextBoxColumn1,
			this.IP_Address2,
			this.dataGridViewTextBoxColumn2,
			this.IP_Address3,
			this.dataGridViewTextBoxColumn3,
			this.IP_Address4,
			this.Cam_Port,
			this.Camera_Assign});
			this.dataGridView1.EnableHeadersVisualStyles = false;
			this.dataGridView1.Location = new System.Drawing.Point(82, 24);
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
			this.dataGridView1.Size = new System.Drawing.Size(498, 463);
			this.dataGridView1.TabIndex = 2;
			this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
			this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellEnter);
			this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CellPaint);
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.Sort_Comp);
			// 
			// CAMERA_NAME
			// 
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.CAMERA_NAME.DefaultCellStyle = dataGridViewCellStyle3;
			this.CAMERA_NAME.Frozen = true;
			this.CAMERA_NAME.HeaderText = "CAMERA  NAME";
			this.CAMERA_NAME.Name = "CAMERA_NAME";
			this.CAMERA_NAME.ReadOnly = true;
			this.CAMERA_NAME.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.CAMERA_NAME.Width = 80;
			// 
			// Mac_Address
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Mac_Address.DefaultCellStyle = dataGridViewCellStyle4;
			this.Mac_Address.Frozen = true;
			this.Mac_Address.HeaderText = "MAC ADDRESS";
			this.Mac_Address.Name = "Mac_Address";
			this.Mac_Address.ReadOnly = true;
			this.Mac_Address.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Mac_Address.Width = 120;
			// 
			// IP_Address1
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle5.Format = "N0";
			dataGridViewCellStyle5.NullValue = null;
			this.IP_Address1.DefaultCellStyle = dataGridViewCellStyle5;
			this.IP_Address1.Frozen = true;
			this.IP_Address1.HeaderText = "IP ADDRESS";
			this.IP_Address1.MaxInputLength = 3;
			this.IP_Address1.Name = "IP_Address1";
			this.IP_Address1.ReadOnly = true;
			this.IP_Address1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.IP_Address1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.IP_Address1.Width = 30;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewTextBoxColumn1.Frozen = true;
			this.dataGridViewTextBoxColumn1.HeaderText = "";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn1.Width = 5;
			// 
			// IP_Address2
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle7.Format = "N0";
			dataGridViewCellStyle7.NullValue = null;
			this.IP_Address2.DefaultCellStyle = dataGridViewCellStyle7;
			this.IP_Address2.Frozen = true;
			this.IP_Address2.HeaderText = "";
			this.IP_Address2.MaxInputLength = 3;
			this.IP_Address2.Name = "IP_Address2";
			this.IP_Address2.ReadOnly = true;
			this.IP_Address2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.IP_Address2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.IP_Address2.Width = 30;
			// 
			// dataGridViewTextBoxColumn2
			// 
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
			this.dataGridViewTextBoxColumn2.Frozen = true;
			this.dataGridViewTextBoxColumn2.HeaderText = "";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn2.Width = 5;
			// 
			// IP_Address3
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle9.Format = "N0";
			dataGridViewCellStyle9.NullValue = null;
			this.IP_Address3.DefaultCellStyle = dataGridViewCellStyle9;
			this.IP_Address3.Frozen = true;
			this.IP_Address3.HeaderText = "";
			this.IP_Address3.MaxInputLength = 3;
			this.IP_Address3.Name = "IP_Address3";
			this.IP_Address3.ReadOnly = true;
			this.IP_Address3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.IP_Address3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.IP_Address3.Width = 30;
			// 
			// dataGridViewTextBoxColumn3
			// 
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewTextBoxColumn3.Frozen = true;
			this.dataGridViewTextBoxColumn3.HeaderText = "";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn3.Width = 5;
			// 
			// IP_Address4
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle11.Format = "N0";
			dataGridViewCellStyle11.NullValue = null;
			this.IP_Address4.DefaultCellStyle = dataGridViewCellStyle11;
			this.IP_Address4.Frozen = true;
			this.IP_Address4.HeaderText = "";
			this.IP_Address4.MaxInputLength = 3;
			this.IP_Address4.Name = "IP_Address4";
			this.IP_Address4.ReadOnly = true;
			this.IP_Address4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.IP_Address4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.IP_Address4.Width = 30;
			// 
			// Cam_Port
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Cam_Port.DefaultCellStyle = dataGridViewCellStyle12;
			this.Cam_Port.Frozen = true;
			this.Cam_Port.HeaderText = "CAMERA PORT NO";
			this.Cam_Port.Name = "Cam_Port";
			this.Cam_Port.ReadOnly = true;
			this.Cam_Port.Width = 70;
			// 
			// Camera_Assign
			// 
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
			this.Camera_Assign.DefaultCellStyle = dataGridViewCellStyle13;
			this.Camera_Assign.Frozen = true;
			this.Camera_Assign.HeaderText = "ASSIGN CAM NO";
			this.Camera_Assign.Name = "Camera_Assign";
			this.Camera_Assign.Width = 72;
			// 
			// Pre_Name
			// 
			this.Pre_Name.Controls.Add(this.panel6);
			this.Pre_Name.Location = new System.Drawing.Point(4, 22);
			this.Pre_Name.Name = "Pre_Name";
			this.Pre_Name.Size = new System.Drawing.Size(893, 563);
			this.Pre_Name.TabIndex = 5;
			this.Pre_Name.Text = "Preset Name";
			this.Pre_Name.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.panel6.Controls.Add(this.Clr_Btn);
			this.panel6.Controls.Add(this.PreNameSetBtn);
			this.panel6.Controls.Add(this.PreNameRefBtn);
			this.panel6.Controls.Add(this.dataGridView2);
			this.panel6.Controls.Add(this.Pre_CamNo);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.panel6.Size = new System.Drawing.Size(893, 563);
			this.panel6.TabIndex = 1;
			// 
			// Clr_Btn
			// 
			this.Clr_Btn.Location = new System.Drawing.Point(406, 325);
			this.Clr_Btn.Name = "Clr_Btn";
			this.Clr_Btn.Size = new System.Drawing.Size(75, 23);
			this.Clr_Btn.TabIndex = 15;
			this.Clr_Btn.Text = "CLEAR";
			this.Clr_Btn.UseVisualStyleBackColor = true;
			this.Clr_Btn.Click += new System.EventHandler(this.Clr_Btn_Click);
			// 
			// PreNameSetBtn
			// 
			this.PreNameSetBtn.Location = new System.Drawing.Point(612, 325);
			this.PreNameSetBtn.Name = "PreNameSetBtn";
			this.PreNameSetBtn.Size = new System.Drawing.Size(75, 23);
			this.PreNameSetBtn.TabIndex = 14;
			this.PreNameSetBtn.Text = "SET";
			this.PreNameSetBtn.UseVisualStyleBackColor = true;
			this.PreNameSetBtn.Click += new System.EventHandler(this.PreNameSetBtn_Click);
			// 
			// PreNameRefBtn
			// 
			this.PreNameRefBtn.Location = new System.Drawing.Point(200, 325);
			this.PreNameRefBtn.Name = "PreNameRefBtn";
			this.PreNameRefBtn.Size = new System.Drawing.Size(75, 23);
			this.PreNameRefBtn.TabIndex = 13;
			this.PreNameRefBtn.Text = "REFRESH";
			this.PreNameRefBtn.UseVisualStyleBackColor = true;
			this.PreNameRefBtn.Click += new System.EventHandler(this.PreNameRefBtn_Click);
			// 
			// dataGridView2
			// 
			this.dataGridView2.AllowUserToAddRows = false;
			this.dataGridView2.AllowUserToDeleteRows = false;
			this.dataGridView2.AllowUserToResizeColumns = false;
			this.dataGridView2.AllowUserToResizeRows = false;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Head,
			this.Pre_No1,
			this.Pre_No2,
			this.Pre_No3,
			this.Pre_No4,
			this.Pre_No5,
			this.Pre_No6,
			this.Pre_No7,
			this.Pre_No8,
			this.Pre_No9,
			this.Pre_No10});
			this.dataGridView2.EnableHeadersVisualStyles = false;
			this.dataGridView2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.dataGridView2.Location = new System.Drawing.Point(82, 79);
			this.dataGridView2.Name = "dataGridView2";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle15.BackColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
			this.dataGridView2.RowHeadersVisible = false;
			this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView2.RowTemplate.Height = 21;
			this.dataGridView2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dataGridView2.Size = new System.Drawing.Size(748, 229);
			this.dataGridView2.TabIndex = 2;
			this.dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellEnter);
			this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
			// 
			// Head
			// 
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.BackColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
			this.Head.DefaultCellStyle = dataGridViewCellStyle16;
			this.Head.HeaderText = "";
			this.Head.Name = "Head";
			this.Head.ReadOnly = true;
			this.Head.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Head.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Head.Width = 45;
			// 
			// Pre_No1
			// 
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No1.DefaultCellStyle = dataGridViewCellStyle17;
			this.Pre_No1.HeaderText = "1";
			this.Pre_No1.MaxInputLength = 8;
			this.Pre_No1.Name = "Pre_No1";
			this.Pre_No1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No1.Width = 70;
			// 
			// Pre_No2
			// 
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No2.DefaultCellStyle = dataGridViewCellStyle18;
			this.Pre_No2.HeaderText = "2";
			this.Pre_No2.MaxInputLength = 8;
			this.Pre_No2.Name = "Pre_No2";
			this.Pre_No2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No2.Width = 70;
			// 
			// Pre_No3
			// 
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No3.DefaultCellStyle = dataGridViewCellStyle19;
			this.Pre_No3.HeaderText = "3";
			this.Pre_No3.MaxInputLength = 8;
			this.Pre_No3.Name = "Pre_No3";
			this.Pre_No3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No3.Width = 70;
			// 
			// Pre_No4
			// 
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No4.DefaultCellStyle = dataGridViewCellStyle20;
			this.Pre_No4.HeaderText = "4";
			this.Pre_No4.MaxInputLength = 8;
			this.Pre_No4.Name = "Pre_No4";
			this.Pre_No4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No4.Width = 70;
			// 
			// Pre_No5
			// 
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No5.DefaultCellStyle = dataGridViewCellStyle21;
			this.Pre_No5.HeaderText = "5";
			this.Pre_No5.MaxInputLength = 8;
			this.Pre_No5.Name = "Pre_No5";
			this.Pre_No5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No5.Width = 70;
			// 
			// Pre_No6
			// 
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No6.DefaultCellStyle = dataGridViewCellStyle22;
			this.Pre_No6.HeaderText = "6";
			this.Pre_No6.MaxInputLength = 8;
			this.Pre_No6.Name = "Pre_No6";
			this.Pre_No6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No6.Width = 70;
			// 
			// Pre_No7
			// 
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No7.DefaultCellStyle = dataGridViewCellStyle23;
			this.Pre_No7.HeaderText = "7";
			this.Pre_No7.MaxInputLength = 8;
			this.Pre_No7.Name = "Pre_No7";
			this.Pre_No7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No7.Width = 70;
			// 
			// Pre_No8
			// 
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No8.DefaultCellStyle = dataGridViewCellStyle24;
			this.Pre_No8.HeaderText = "8";
			this.Pre_No8.MaxInputLength = 8;
			this.Pre_No8.Name = "Pre_No8";
			this.Pre_No8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No8.Width = 70;
			// 
			// Pre_No9
			// 
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No9.DefaultCellStyle = dataGridViewCellStyle25;
			this.Pre_No9.HeaderText = "9";
			this.Pre_No9.MaxInputLength = 8;
			this.Pre_No9.Name = "Pre_No9";
			this.Pre_No9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No9.Width = 70;
			// 
			// Pre_No10
			// 
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.Black;
			this.Pre_No10.DefaultCellStyle = dataGridViewCellStyle26;
			this.Pre_No10.HeaderText = "10";
			this.Pre_No10.MaxInputLength = 8;
			this.Pre_No10.Name = "Pre_No10";
			this.Pre_No10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Pre_No10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pre_No10.Width = 70;
			// 
			// Pre_CamNo
			// 
			this.Pre_CamNo.FormattingEnabled = true;
			this.Pre_CamNo.Location = new System.Drawing.Point(47, 35);
			this.Pre_CamNo.Name = "Pre_CamNo";
			this.Pre_CamNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Pre_CamNo.Size = new System.Drawing.Size(93, 20);
			this.Pre_CamNo.TabIndex = 1;
			// 
			// User_Auth
			// 
			this.User_Auth.Controls.Add(this.panel1);
			this.User_Auth.Location = new System.Drawing.Point(4, 22);
			this.User_Auth.Name = "User_Auth";
			this.User_Auth.Size = new System.Drawing.Size(893, 563);
			this.User_Auth.TabIndex = 3;
			this.User_Auth.Text = "User Auth.";
			this.User_Auth.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.panel1.Controls.Add(this.User_Set_Btn);
			this.panel1.Controls.Add(this.ReNewPass);
			this.panel1.Controls.Add(this.NewPass);
			this.panel1.Controls.Add(this.NewUserName);
			this.panel1.Controls.Add(this.textBox5);
			this.panel1.Controls.Add(this.textBox4);
			this.panel1.Controls.Add(this.textBox2);
			this.panel1.Controls.Add(this.CAM_No);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.panel1.Size = new System.Drawing.Size(893, 563);
			this.panel1.TabIndex = 1;
			// 
			// User_Set_Btn
			// 
			this.User_Set_Btn.Location = new System.Drawing.Point(314, 203);
			this.User_Set_Btn.Name = "User_Set_Btn";
			this.User_Set_Btn.Size = new System.Drawing.Size(75, 23);
			this.User_Set_Btn.TabIndex = 12;
			this.User_Set_Btn.Text = "SET";
			this.User_Set_Btn.UseVisualStyleBackColor = true;
			this.User_Set_Btn.Click += new System.EventHandler(this.User_Set_Btn_Click);
			// 
			// ReNewPass
			// 
			this.ReNewPass.Location = new System.Drawing.Point(184, 135);
			this.ReNewPass.MaxLength = 32;
			this.ReNewPass.Name = "ReNewPass";
			this.ReNewPass.PasswordChar = '*';
			this.ReNewPass.Size = new System.Drawing.Size(241, 19);
			this.ReNewPass.TabIndex = 10;
			// 
			// NewPass
			// 
			this.NewPass.Location = new System.Drawing.Point(184, 115);
			this.NewPass.MaxLength = 32;
			this.NewPass.Name = "NewPass";
			this.NewPass.PasswordChar = '*';
			this.NewPass.Size = new System.Drawing.Size(241, 19);
			this.NewPass.TabIndex = 9;
			// 
			// NewUserName
			// 
			this.NewUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.NewUserName.Location = new System.Drawing.Point(184, 81);
			this.NewUserName.MaxLength = 32;
			this.NewUserName.Name = "NewUserName";
			this.NewUserName.Size = new System.Drawing.Size(241, 19);
			this.NewUserName.TabIndex = 7;
			// 
			// textBox5
			// 
			this.textBox5.BackColor = System.Drawing.Color.Blue;
			this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox5.ForeColor = System.Drawing.Color.White;
			this.textBox5.Location = new System.Drawing.Point(47, 135);
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(135, 19);
			this.textBox5.TabIndex = 5;
			this.textBox5.TabStop = false;
			this.textBox5.Text = "Retype New Password";
			// 
			// textBox4
			// 
			this.textBox4.BackColor = System.Drawing.Color.Blue;
			this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox4.ForeColor = System.Drawing.Color.White;
			this.textBox4.Location = new System.Drawing.Point(47, 115);
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.Size = new System.Drawing.Size(135, 19);
			this.textBox4.TabIndex = 4;
			this.textBox4.TabStop = false;
			this.textBox4.Text = "New Password";
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.Blue;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox2.ForeColor = System.Drawing.Color.White;
			this.textBox2.Location = new System.Drawing.Point(47, 81);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(135, 19);
			this.textBox2.TabIndex = 2;
			this.textBox2.TabStop = false;
			this.textBox2.Text = "New User Name";
			// 
			// CAM_No
			// 
			this.CAM_No.FormattingEnabled = true;
			this.CAM_No.Location = new System.Drawing.Point(47, 35);
			this.CAM_No.Name = "CAM_No";
			this.CAM_No.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CAM_No.Size = new System.Drawing.Size(93, 20);
			this.CAM_No.TabIndex = 0;
			// 
			// Update_data
			// 
			this.Update_data.Controls.Add(this.panel2);
			this.Update_data.Location = new System.Drawing.Point(4, 22);
			this.Update_data.Name = "Update_data";
			this.Update_data.Padding = new System.Windows.Forms.Padding(3);
			this.Update_data.Size = new System.Drawing.Size(893, 563);
			this.Update_data.TabIndex = 6;
			this.Update_data.Text = "Update";
			this.Update_data.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.FileSelectBtn);
			this.panel2.Controls.Add(this.UpdateBtn);
			this.panel2.Controls.Add(this.UpdateMax);
			this.panel2.Controls.Add(this.UpdateCurrent);
			this.panel2.Controls.Add(this.UpdateFilePath);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.panel2.Size = new System.Drawing.Size(887, 557);
			this.panel2.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(380, 195);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(16, 16);
			this.label3.TabIndex = 14;
			this.label3.Text = "/";
			// 
			// FileSelectBtn
			// 
			this.FileSelectBtn.Location = new System.Drawing.Point(41, 36);
			this.FileSelectBtn.Name = "FileSelectBtn";
			this.FileSelectBtn.Size = new System.Drawing.Size(140, 23);
			this.FileSelectBtn.TabIndex = 13;
			this.FileSelectBtn.Text = "FILE SELECT";
			this.FileSelectBtn.UseVisualStyleBackColor = true;
			this.FileSelectBtn.Click += new System.EventHandler(this.FileSelectBtn_Click);
			// 
			// UpdateBtn
			// 
			this.UpdateBtn.Location = new System.Drawing.Point(465, 156);
			this.UpdateBtn.Name = "UpdateBtn";
			this.UpdateBtn.Size = new System.Drawing.Size(75, 23);
			this.UpdateBtn.TabIndex = 12;
			this.UpdateBtn.Text = "UPDATE";
			this.UpdateBtn.UseVisualStyleBackColor = true;
			this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
			// 
			// UpdateMax
			// 
			this.UpdateMax.Location = new System.Drawing.Point(402, 194);
			this.UpdateMax.MaxLength = 32;
			this.UpdateMax.Name = "UpdateMax";
			this.UpdateMax.ReadOnly = true;
			this.UpdateMax.Size = new System.Drawing.Size(138, 19);
			this.UpdateMax.TabIndex = 10;
			this.UpdateMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// UpdateCurrent
			// 
			this.UpdateCurrent.Location = new System.Drawing.Point(236, 194);
			this.UpdateCurrent.MaxLength = 32;
			this.UpdateCurrent.Name = "UpdateCurrent";
			this.UpdateCurrent.ReadOnly = true;
			this.UpdateCurrent.Size = new System.Drawing.Size(138, 19);
			this.UpdateCurrent.TabIndex = 9;
			this.UpdateCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// UpdateFilePath
			// 
			this.UpdateFilePath.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.UpdateFilePath.Location = new System.Drawing.Point(41, 80);
			this.UpdateFilePath.MaxLength = 0;
			this.UpdateFilePath.Name = "UpdateFilePath";
			this.UpdateFilePath.Size = new System.Drawing.Size(499, 19);
			this.UpdateFilePath.TabIndex = 7;
			// 
			// Data
			// 
			this.Data.Controls.Add(this.panel3);
			this.Data.Location = new System.Drawing.Point(4, 22);
			this.Data.Name = "Data";
			this.Data.Padding = new System.Windows.Forms.Padding(3);
			this.Data.Size = new System.Drawing.Size(893, 563);
			this.Data.TabIndex = 7;
			this.Data.Text = "Data";
			this.Data.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.RpLoadBtn);
			this.panel3.Controls.Add(this.RpSaveBtn);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.CamLoadBtn);
			this.panel3.Controls.Add(this.CamSaveBtn);
			this.panel3.Controls.Add(this.textBox_Cam);
			this.panel3.Controls.Add(this.textBox_RP);
			this.panel3.Controls.Add(this.cameraComboBox);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel3.Name = "panel3";
			this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.panel3.Size = new System.Drawing.Size(887, 557);
			this.panel3.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(45, 201);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 12);
			this.label2.TabIndex = 22;
			this.label2.Text = "RP DATA";
			// 
			// RpLoadBtn
			// 
			this.RpLoadBtn.Location = new System.Drawing.Point(321, 260);
			this.RpLoadBtn.Name = "RpLoadBtn";
			this.RpLoadBtn.Size = new System.Drawing.Size(84, 23);
			this.RpLoadBtn.TabIndex = 21;
			this.RpLoadBtn.Text = "DOWNLOAD";
			this.RpLoadBtn.UseVisualStyleBackColor = true;
			this.RpLoadBtn.Click += new System.EventHandler(this.RpLoadBtn_Click);
			// 
			// RpSaveBtn
			// 
			this.RpSaveBtn.Location = new System.Drawing.Point(425, 260);
			this.RpSaveBtn.Name = "RpSaveBtn";
			this.RpSaveBtn.Size = new System.Drawing.Size(84, 23);
			this.RpSaveBtn.TabIndex = 20;
			this.RpSaveBtn.Text = "UPLOAD";
			this.RpSaveBtn.UseVisualStyleBackColor = true;
			this.RpSaveBtn.Click += new System.EventHandler(this.RpSaveBtn_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(45, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 12);
			this.label1.TabIndex = 19;
			this.label1.Text = "CAMERA DATA";
			// 
			// CamLoadBtn
			// 
			this.CamLoadBtn.Location = new System.Drawing.Point(321, 147);
			this.CamLoadBtn.Name = "CamLoadBtn";
			this.CamLoadBtn.Size = new System.Drawing.Size(84, 23);
			this.CamLoadBtn.TabIndex = 13;
			this.CamLoadBtn.Text = "DOWNLOAD";
			this.CamLoadBtn.UseVisualStyleBackColor = true;
			this.CamLoadBtn.Click += new System.EventHandler(this.CamLoadBtn_Click);
			// 
			// CamSaveBtn
			// 
			this.CamSaveBtn.Location = new System.Drawing.Point(425, 147);
			this.CamSaveBtn.Name = "CamSaveBtn";
			this.CamSaveBtn.Size = new System.Drawing.Size(84, 23);
			this.CamSaveBtn.TabIndex = 12;
			this.CamSaveBtn.Text = "UPLOAD";
			this.CamSaveBtn.UseVisualStyleBackColor = true;
			this.CamSaveBtn.Click += new System.EventHandler(this.CamSaveBtn_Click);
			// 
			// textBox_Cam
			// 
			this.textBox_Cam.Location = new System.Drawing.Point(47, 103);
			this.textBox_Cam.MaxLength = 0;
			this.textBox_Cam.Name = "textBox_Cam";
			this.textBox_Cam.Size = new System.Drawing.Size(498, 19);
			this.textBox_Cam.TabIndex = 10;
			// 
			// textBox_RP
			// 
			this.textBox_RP.Location = new System.Drawing.Point(47, 216);
			this.textBox_RP.MaxLength = 0;
			this.textBox_RP.Name = "textBox_RP";
			this.textBox_RP.Size = new System.Drawing.Size(498, 19);
			this.textBox_RP.TabIndex = 9;
			// 
			// cameraComboBox
			// 
			this.cameraComboBox.FormattingEnabled = true;
			this.cameraComboBox.Items.AddRange(new object[] {
			"ALL",
			"SCENE1",
			"SCENE2",
			"SCENE3",
			"SCENE4"});
			this.cameraComboBox.Location = new System.Drawing.Point(47, 35);
			this.cameraComboBox.MaxDropDownItems = 5;
			this.cameraComboBox.Name = "cameraComboBox";
			this.cameraComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cameraComboBox.Size = new System.Drawing.Size(93, 20);
			this.cameraComboBox.TabIndex = 1;
			// 
			// textBox_ID
			// 
			this.textBox_ID.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox_ID.Location = new System.Drawing.Point(102, 19);
			this.textBox_ID.MaxLength = 32;
			this.textBox_ID.Name = "textBox_ID";
			this.textBox_ID.Size = new System.Drawing.Size(290, 19);
			this.textBox_ID.TabIndex = 1;
			this.textBox_ID.TextChanged += new System.EventHandler(this.textBox_ID_TextChanged);
			// 
			// label_IP
			// 
			this.label_IP.AutoSize = true;
			this.label_IP.Location = new System.Drawing.Point(74, 3);
			this.label_IP.Name = "label_IP";
			this.label_IP.Size = new System.Drawing.Size(21, 12);
			this.label_IP.TabIndex = 15;
			this.label_IP.Text = "IP：";
			// 
			// label_ID
			// 
			this.label_ID.AutoSize = true;
			this.label_ID.Location = new System.Drawing.Point(74, 22);
			this.label_ID.Name = "label_ID";
			this.label_ID.Size = new System.Drawing.Size(22, 12);
			this.label_ID.TabIndex = 16;
			this.label_ID.Text = "ID：";
			// 
			// label_PW
			// 
			this.label_PW.AutoSize = true;
			this.label_PW.Location = new System.Drawing.Point(436, 22);
			this.label_PW.Name = "label_PW";
			this.label_PW.Size = new System.Drawing.Size(73, 12);
			this.label_PW.TabIndex = 18;
			this.label_PW.Text = "PASSWORD：";
			// 
			// textBox_PW
			// 
			this.textBox_PW.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox_PW.Location = new System.Drawing.Point(515, 19);
			this.textBox_PW.MaxLength = 32;
			this.textBox_PW.Name = "textBox_PW";
			this.textBox_PW.PasswordChar = '*';
			this.textBox_PW.Size = new System.Drawing.Size(290, 19);
			this.textBox_PW.TabIndex = 2;
			this.textBox_PW.TextChanged += new System.EventHandler(this.textBox_PW_TextChanged);
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.White;
			this.panel7.Controls.Add(this.label9);
			this.panel7.Controls.Add(this.label10);
			this.panel7.Controls.Add(this.label11);
			this.panel7.Controls.Add(this.RP_IP4);
			this.panel7.Controls.Add(this.RP_IP3);
			this.panel7.Controls.Add(this.RP_IP2);
			this.panel7.Controls.Add(this.RP_IP1);
			this.panel7.Location = new System.Drawing.Point(102, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(290, 19);
			this.panel7.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(158, 3);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(7, 12);
			this.label9.TabIndex = 0;
			this.label9.Text = ".";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(106, 3);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(7, 12);
			this.label10.TabIndex = 0;
			this.label10.Text = ".";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(54, 3);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(7, 12);
			this.label11.TabIndex = 0;
			this.label11.Text = ".";
			// 
			// RP_IP4
			// 
			this.RP_IP4.BackColor = System.Drawing.Color.White;
			this.RP_IP4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RP_IP4.Location = new System.Drawing.Point(171, 3);
			this.RP_IP4.MaxLength = 3;
			this.RP_IP4.Name = "RP_IP4";
			this.RP_IP4.Size = new System.Drawing.Size(37, 12);
			this.RP_IP4.TabIndex = 4;
			this.RP_IP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RP_IP4.TextChanged += new System.EventHandler(this.textBox_IP_TextChanged);
			this.RP_IP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_KeyPress);
			// 
			// RP_IP3
			// 
			this.RP_IP3.BackColor = System.Drawing.Color.White;
			this.RP_IP3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RP_IP3.Location = new System.Drawing.Point(119, 3);
			this.RP_IP3.MaxLength = 3;
			this.RP_IP3.Name = "RP_IP3";
			this.RP_IP3.Size = new System.Drawing.Size(37, 12);
			this.RP_IP3.TabIndex = 3;
			this.RP_IP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RP_IP3.TextChanged += new System.EventHandler(this.textBox_IP_TextChanged);
			this.RP_IP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_KeyPress);
			// 
			// RP_IP2
			// 
			this.RP_IP2.BackColor = System.Drawing.Color.White;
			this.RP_IP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RP_IP2.Location = new System.Drawing.Point(67, 3);
			this.RP_IP2.MaxLength = 3;
			this.RP_IP2.Name = "RP_IP2";
			this.RP_IP2.Size = new System.Drawing.Size(37, 12);
			this.RP_IP2.TabIndex = 2;
			this.RP_IP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RP_IP2.TextChanged += new System.EventHandler(this.textBox_IP_TextChanged);
			this.RP_IP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_KeyPress);
			// 
			// RP_IP1
			// 
			this.RP_IP1.BackColor = System.Drawing.Color.White;
			this.RP_IP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RP_IP1.Location = new System.Drawing.Point(9, 3);
			this.RP_IP1.MaxLength = 3;
			this.RP_IP1.Name = "RP_IP1";
			this.RP_IP1.Size = new System.Drawing.Size(37, 12);
			this.RP_IP1.TabIndex = 0;
			this.RP_IP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RP_IP1.TextChanged += new System.EventHandler(this.textBox_IP_TextChanged);
			this.RP_IP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_KeyPress);
			// 
			// RP60Tool
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(925, 648);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.label_PW);
			this.Controls.Add(this.textBox_PW);
			this.Controls.Add(this.label_ID);
			this.Controls.Add(this.label_IP);
			this.Controls.Add(this.textBox_ID);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RP60Tool";
			this.Text = "RP60 Setup Software";
			this.tabControl1.ResumeLayout(false);
			this.IP_Setting.ResumeLayout(false);
			this.AUTO_IP.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.Pre_Name.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
			this.User_Auth.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.Update_data.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.Data.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}


		// Cntrol group
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage IP_Setting;
		private System.Windows.Forms.TabPage User_Auth;
		private System.Windows.Forms.Panel ContentsPanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox CAM_No;
		private System.Windows.Forms.Button User_Set_Btn;
		private System.Windows.Forms.TextBox ReNewPass;
		private System.Windows.Forms.TextBox NewPass;
		private System.Windows.Forms.TextBox NewUserName;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TabPage AUTO_IP;
		private System.Windows.Forms.TabPage Pre_Name;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button AutoSetBtn;
		private System.Windows.Forms.Button Search;
		private System.Windows.Forms.ComboBox Pre_CamNo;
		private System.Windows.Forms.DataGridView dataGridView2;
		private System.Windows.Forms.Button PreNameSetBtn;
		private System.Windows.Forms.Button PreNameRefBtn;
		private System.Windows.Forms.DataGridViewTextBoxColumn CAMERA_NAME;
		private System.Windows.Forms.DataGridViewTextBoxColumn Mac_Address;
		private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Cam_Port;
		private System.Windows.Forms.DataGridViewComboBoxColumn Camera_Assign;
		private System.Windows.Forms.Button Clr_Btn;
		private System.Windows.Forms.TextBox textBox_ID;
		private System.Windows.Forms.Label label_IP;
		private System.Windows.Forms.Label label_ID;
		private System.Windows.Forms.Label label_PW;
		private System.Windows.Forms.TextBox textBox_PW;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox RP_IP4;
		private System.Windows.Forms.TextBox RP_IP3;
		private System.Windows.Forms.TextBox RP_IP2;
		private System.Windows.Forms.TextBox RP_IP1;
		private System.Windows.Forms.TabPage Update_data;
		private System.Windows.Forms.TabPage Data;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button UpdateBtn;
		private System.Windows.Forms.TextBox UpdateMax;
		private System.Windows.Forms.TextBox UpdateCurrent;
		private System.Windows.Forms.TextBox UpdateFilePath;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button RpLoadBtn;
		private System.Windows.Forms.Button RpSaveBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button CamLoadBtn;
		private System.Windows.Forms.Button CamSaveBtn;
		private System.Windows.Forms.TextBox textBox_Cam;
		private System.Windows.Forms.TextBox textBox_RP;
		private System.Windows.Forms.ComboBox cameraComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button FileSelectBtn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Head;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No9;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pre_No10;
		/// <summary>
		/// Editing control last hooked in the assignment column, kept so CellEndEdit can remove the
		/// handler.
		/// </summary>
		private System.Windows.Forms.DataGridViewComboBoxEditingControl dataGridViewComboBox;
	}
}
