/*
 * Runs a Windows Forms window that drives a USB-attached chip writer. Loading creates the USB link
 * with fixed IDs, reads a two-line text file to pick the chip type, checks the connection and
 * starts timer1. Each timer1 tick keeps tracking connection changes and throws away stray incoming
 * bytes. Operations bracket their work with Button_start, which stops timer1 and disables the
 * controls, and Button_end, which restarts it and re-enables them, so the polling does not read
 * away a reply that CommandwithAck is waiting for. Which controls come back on depends on shared
 * flags: bits 0x01 and 0x02 of writer_status and bits 0x01 and 0x04 of Err.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Writer {
	public partial class Test_Com:Form	{
		/// <summary>
		/// Starts out null; Test_Com_Load, when it runs, replaces it with a new T_USB, even when
		/// the one-argument constructor has already set it.
		/// </summary>
		private T_USB.T_USB t_USB1 = default(T_USB.T_USB);
		/// <summary>
		/// 64 bytes forming 32 little-endian blank words (low byte 0xff, high byte
		/// blank_word_high_byte), plus two trailing zero bytes; only the parameterless constructor
		/// fills it.
		/// </summary>
		byte[] testrom = new byte[66];
		/// <summary>
		/// Countdown of timer ticks before an odd, unchanged byte count in the receive buffer is
		/// discarded; reset to 3 after every discard.
		/// </summary>
		int disp_timeout_cnt=3;
		/// <summary>
		/// Connection state seen on the previous check, so CheckUSBConnection can react once to
		/// each connect and disconnect instead of on every poll.
		/// </summary>
		bool usbconnection = false;
		/// <summary>
		/// Last odd receive-buffer size seen by timer1_Tick; it is not cleared after a discard.
		/// </summary>
		uint disp_data_no = 0;

		int sel_writer_type = 3;
		int sel_writer_type_pin = 1;

		/// <summary>
		/// Set from the first line of MyTest.txt and handed to writer_type_get_from_e5 when a
		/// connection appears.
		/// </summary>
		int writer_type = 3;
		int writer_type_pin = 1;
		int writer_type_size = 2048;
		
		/// <summary>
		/// Decimal, shown in the title as major.minor: 339 gives "3.39".
		/// </summary>
		private const int software_version = 339;
		private int checksum16 = 0;
		private int checksum8 = 0;
		const int supported_firmware_version = 0x339;
		ic_name ic_model = ic_name.MK7A11BP;

		int PIC_version = 0;
		int Serial_No = 0;
		int PCB_version = 0;

		/// <summary>
		/// Describe the attached writer and are only turned into text by status_display_update.
		/// </summary>
		int e5_writer_type = 3;
		int e5_writer_type_pin = 1;
		int e5_checksum16 = 0;
		int e5_config=0;
		int e5_buzzer_level=0;
		
		/// <summary>
		/// Bit 0x01 marks a flash error and bit 0x04 blank-check mode; only these two bits are
		/// tested, through the mask 0x05.
		/// </summary>
		int Err=0;
		bool my_testing_version = false;

		bool update_firmware = true;
		/// <summary>
		/// Bit 0x01 gates the config, serial and update controls, and bit 0x02 gates the device
		/// controls; a disconnect clears bit 0x02.
		/// </summary>
		int writer_status = 0;
		int[][] rolling_buffer;

		int rollingaddr1 = 0xFfff;
		int rollingaddr2 = 0xFfff;
		int rollingaddr3 = 0xFfff;
		int rollingaddr4 = 0xFfff;
		int rollingword = 0;
		int rolling_start = 1;
		int rolling_stop = 0;
		const int intial_flash_address = 0x10000;
		/// <summary>
		/// High byte of a blank word in testrom; the low byte is 0xff.
		/// </summary>
		private const byte blank_word_high_byte = 0x3f;
		byte program_option_r= 0xff;
		/// <summary>
		/// Built here so both constructors can set its endianness and layout before
		/// InitializeComponent runs.
		/// </summary>
		T_HexTextBox.HexTextBox hexTextBox1 = new T_HexTextBox.HexTextBox();
		/// <summary>
		/// Created only by the parameterless constructor; with the one-argument constructor it
		/// stays null.
		/// </summary>
		T_HexTextBox.HexTextBox hexTextBox2;
		T_HexTextBox.HexTextBox hexTextBox3;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.RichTextBox rtb_status;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton BlankCheck;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripButton Flash_Program;
		private System.Windows.Forms.ToolStripButton Flash_Read;
		private System.Windows.Forms.ToolStripButton toolStripButton9;
		private System.Windows.Forms.ToolStripButton toolStripButton10;
		private System.Windows.Forms.ToolStripButton Verify_pc;
		private System.Windows.Forms.ToolStripButton Verify_flash;
		public System.Windows.Forms.ToolStripStatusLabel ProgressStatus1;
		public System.Windows.Forms.ToolStripProgressBar ProgressBar1;
		public System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripDropDownButton SelectIC;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a11pToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a21pToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a22pToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_8a03pToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_9a35ptoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a11p_d8c_toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a11p_d14c_toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a11p_s8c_toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a11p_s14c_toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a22p_d20c_toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a22p_d24c_toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a22p_d32c_toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a22p_s8c_toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a22p_s14c_toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem Sel_IC_7a22p_s28c_toolStripMenuItem6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label_w_checksum;
		private System.Windows.Forms.Label label_checksum;
		private System.Windows.Forms.ToolStripButton Config_toolStripButton11;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ToolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txBxOpenfile;
		private System.Windows.Forms.Button btnOpenfile;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnConfig;
		private System.Windows.Forms.Button btnVerify;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label_e5_chksum;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label_e5_device;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label_e5_config;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnE5Config;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.RadioButton radioOff;
		private System.Windows.Forms.RadioButton radioOn;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lb_pcb_version;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lb_pic_version;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lb_serial_no;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Button btnFirmwareUpdate;
		private System.Windows.Forms.Label lbFreq;
		private System.Windows.Forms.Button btnFreqCheck;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox chkBxSerialNo;
		private System.Windows.Forms.TextBox txtBxSerialFile;
		private System.Windows.Forms.Label lblSerialFile;
		private System.Windows.Forms.Label lbRolling_value2;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lbRolling_value1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label lbRolling_cnt;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button BtnDevice_Program;
		private System.Windows.Forms.Button BtnDevice_Verify;
		private System.Windows.Forms.Label lbRolling_maxcnt;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lbRolling_addr1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label lbRolling_addr2;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lbRolling_value4;
		private System.Windows.Forms.Label lbRolling_value3;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txtBx_end_rolling_buffer;
		private System.Windows.Forms.TextBox txtBx_start_rolling_buffer;
		private System.Windows.Forms.Button btn_testing_Read;
		private System.Windows.Forms.Button btn_testing_prog;
		private System.Windows.Forms.Button btn_start_mode;
		private System.Windows.Forms.Button btn_end_mode;
		private System.Windows.Forms.TextBox txtBx_prog_addr;
		private System.Windows.Forms.TextBox txtBx_prog_value;
		private System.Windows.Forms.TextBox txtBx_read_addr;
		private System.Windows.Forms.TextBox txtBx_Read_value;
		private System.Windows.Forms.Label lbl_prog_value;
		private System.Windows.Forms.Label lbl_prog_addr;
		private System.Windows.Forms.Label lbl_read_value;
		private System.Windows.Forms.Label lbl_read_addr;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.RadioButton radioBuzOFF;
		private System.Windows.Forms.RadioButton radioBuzz1;
		private System.Windows.Forms.RadioButton radioBuzz2;
		private System.Windows.Forms.RadioButton radioBuzz3;
		private System.Windows.Forms.CheckBox chkBox_BlankCheck;
		//--------------------------------------------------------------------------

		public Test_Com(object USBobj)	{
			// Sets up only hexTextBox1 and the USB object. The title, testrom and the chip list
			// are filled only by the parameterless constructor. An argument that is not a
			// T_USB.T_USB makes the cast throw.
			hexTextBox1.Endian = T_HexTextBox.HexTextBox.Endian_Mode.Little;
			hexTextBox1.nData_per_Row = 8;
			hexTextBox1.nNibble = T_HexTextBox.HexTextBox.Data_type.Word;
			InitializeComponent();
			//--- Save the object as USB object.
			t_USB1 = (T_USB.T_USB)USBobj;
		}
		
		/// <summary>
		/// Both hex boxes get the same settings: little-endian, 8 words per row.
		/// </summary>
		public Test_Com()	{
			hexTextBox1.Endian = T_HexTextBox.HexTextBox.Endian_Mode.Little;
			hexTextBox1.nData_per_Row = 8;
			hexTextBox1.nNibble = T_HexTextBox.HexTextBox.Data_type.Word;
			hexTextBox2 = new T_HexTextBox.HexTextBox();
			hexTextBox2.Endian = T_HexTextBox.HexTextBox.Endian_Mode.Little;
			hexTextBox2.nData_per_Row = 8;
			hexTextBox2.nNibble = T_HexTextBox.HexTextBox.Data_type.Word;
			InitializeComponent();

			// Integer division and remainder split the version: 339/100 is 3 and 339%100 is 39,
			// padded to two digits by "D2".
			this.Text="SELRANEX-writer-E5 ver "+(software_version/100).ToString("D")+"."+(software_version%100).ToString("D2");
			// Even indices are low bytes (0xff) and odd indices are high bytes, so each pair reads
			// as one blank word in little-endian order.
			for(int i=0;i<64;i++){
				if((i%2)==0){
					testrom[i] = 0xff;
				}
				else{
					testrom[i] = blank_word_high_byte;
				}
			}
			// Indices 64 and 65 sit outside the 32-word pattern and are zeroed.
			testrom[64]=0;
			testrom[65]=0;
			//--- Define IC information.
			ic_type[] working_ic=new ic_type[10];
			for(int i=0;i<working_ic.Length;i++){
				working_ic[i]=new ic_type(i);
			}
			// checkiccombobox finds an entry by exact text, so these strings must match those in
			// Init_Read_Register_File character for character; their order only matters for the
			// fallback to index 0.
			comboBox1.Items.Clear();
			comboBox1.Items.Add("MK7A10P");//0
			comboBox1.Items.Add("MK7A11P");//1
			comboBox1.Items.Add("MK7A20P");//2
			comboBox1.Items.Add("MK7A21P");//3
			comboBox1.Items.Add("MK7A22P");//4
			comboBox1.Items.Add("MK7A23P");//5
			comboBox1.Items.Add("MK8A03P");
			comboBox1.Items.Add("MK9A35P");
			comboBox1.Items.Add("MK9A35BP/EP");
			comboBox1.Items.Add("MK9A120P");
			comboBox1.Items.Add("MK9A50P");
			comboBox1.Items.Add("MK7A25P");
			comboBox1.Items.Add("MK6A11P");
			comboBox1.Items.Add("MK9A80P");
			comboBox1.Items.Add("MK6A12P");
			
		}
		
		/// <summary>
		/// The order matters. The settings file is read before the first connection check, because
		/// a writer already plugged in makes CheckUSBConnection call writer_type_get_from_e5 with
		/// writer_type. The timer starts last, after the USB object exists.
		/// </summary>
		void Test_Com_Load(object sender, System.EventArgs e){
			//--- select USB ID (SELRANEX address)
			t_USB1 = new T_USB.T_USB(0x18B6, 0x1801, 0xFFF, 0xFFF);
			t_USB1.Init();
			
			Init_Read_Register_File();
			CheckUSBConnection();

			// Sizes the progress bar once for the starting window width.
			OnResize(sender, e);

			timer1.Start();
		}
		
		/// <summary>
		/// Drains unsolicited data from the USB buffer between operations; it is stopped while an
		/// operation runs.
		/// </summary>
		void timer1_Tick(object sender, System.EventArgs e)
		{
			byte[] dummy;
			//-------------------------------------------------------------
			CheckUSBConnection();
			// An even count is read and discarded at once. An odd count is discarded only after it
			// stays the same over several ticks, so a reply still arriving is not cut in half.
			uint data_no = t_USB1.ReadBufferSize;
			if(data_no != 0){
				if((data_no%2)==0){
					dummy = new byte[data_no];
					t_USB1.Read(dummy, data_no);
					disp_timeout_cnt=3;
				}
				else{
					// With 5 bytes waiting: the first tick stores 5, the next three count 3 to 2
					// to 0, and the third of those reads the 5 bytes. A different odd count
					// restarts the wait without resetting the countdown.
					if(disp_data_no==data_no){
						disp_timeout_cnt--;
						if(disp_timeout_cnt==0){
							dummy = new byte[data_no];
							t_USB1.Read(dummy, data_no);
							disp_timeout_cnt=3;
						}
					}
					else{
						disp_data_no=data_no;
					}
				}
			}
		}
		
		void timer2_Tick(object sender, System.EventArgs e){
		}
		#region Program Button
		//--------------------------------------------------
		void DisableButton(){
			// Turns off every interactive control for the length of an operation; EnableButton
			// decides which of them come back.
			Verify_flash.Enabled=false;
			Verify_pc.Enabled=false;
			toolStripButton1.Enabled=false;
			toolStripButton2.Enabled=false;
			BlankCheck.Enabled=false;
			toolStripButton4.Enabled=false;
			toolStripButton5.Enabled=false;
			Flash_Program.Enabled=false;
			Flash_Read.Enabled=false;
			toolStripButton9.Enabled=false;
			toolStripButton10.Enabled=false;
			SelectIC.Enabled=false;
			
			btnOpenfile.Enabled=false;
			comboBox1.Enabled=false;
			listBox1.Enabled=false;
			
			btnUpdate.Enabled=false;
			btnVerify.Enabled=false;
			btnConfig.Enabled=false;
			chkBxSerialNo.Enabled=false;
			txtBx_start_rolling_buffer.Enabled = false;
			txtBx_end_rolling_buffer.Enabled = false;

			btnExit.Enabled=false;
			
			btnE5Config.Enabled=false;
			BtnDevice_Verify.Enabled=false;
			BtnDevice_Program.Enabled=false;
			btnFreqCheck.Enabled=false;
			
			btnFirmwareUpdate.Enabled=false;
			chkBox_BlankCheck.Enabled = false;
			radioBuzOFF.Enabled = false;
			radioBuzz1.Enabled = false;
			radioBuzz2.Enabled = false;
			radioBuzz3.Enabled = false;
		}

		/// <summary>
		/// Controls that need no writer state are always turned back on. The rest follow
		/// writer_status, Err, the blank-check box and the connection state. Any control not
		/// explicitly re-enabled keeps the off state DisableButton gave it.
		/// </summary>
		void EnableButton(){
			Verify_flash.Enabled=true;
			Verify_pc.Enabled=true;
			toolStripButton1.Enabled=true;
			toolStripButton2.Enabled=true;
			BlankCheck.Enabled=true;
			toolStripButton4.Enabled=true;
			toolStripButton5.Enabled=true;
			Flash_Program.Enabled=true;
			Flash_Read.Enabled=true;
			toolStripButton9.Enabled=true;
			toolStripButton10.Enabled=true;
			SelectIC.Enabled=true;
			
			btnExit.Enabled=true;
			btnOpenfile.Enabled=true;
			comboBox1.Enabled=true;
			listBox1.Enabled=true;
			chkBox_BlankCheck.Enabled = true;
			
			//---- CHECK write mode -------------
			int wm = writer_status & 0x01;

			// Bit 0x01 of writer_status must be set for any config or update control to be usable.
			if(wm != 0){
				// In blank-check mode the config and serial controls stay off even though bit 0x01
				// is set.
				if(chkBox_BlankCheck.Checked){
					btnConfig.Enabled=false;
					chkBxSerialNo.Enabled=false;
					txtBx_start_rolling_buffer.Enabled = false;
					txtBx_end_rolling_buffer.Enabled = false;
				}else{
					btnConfig.Enabled=true;
					chkBxSerialNo.Enabled=true;
					// The rolling-buffer range boxes open only when serial numbering is ticked;
					// otherwise they stay as they were.
					if(chkBxSerialNo.Checked){
						txtBx_start_rolling_buffer.Enabled = true;
						txtBx_end_rolling_buffer.Enabled = true;
					}
				}
				// Update and verify need both bit 0x01 and bit 0x02 of writer_status.
				wm = writer_status & 0x02;
				if(wm != 0){
					btnUpdate.Enabled=true;
					btnVerify.Enabled=true;
				}
			}else{
				// Without bit 0x01, the range boxes are also emptied, so stale addresses are not
				// carried into the next session.
				btnConfig.Enabled=false;
				chkBxSerialNo.Enabled=false;
				txtBx_start_rolling_buffer.Enabled = false;
				txtBx_end_rolling_buffer.Enabled = false;

				txtBx_start_rolling_buffer.Text="";
				txtBx_end_rolling_buffer.Text="";

				btnUpdate.Enabled=false;
				btnVerify.Enabled=false;
			}

			//---- CHECK e5 mode -------------
			wm = writer_status & 0x02;
			// Bit 0x02 controls the device-side buttons and the buzzer choices.
			if(wm != 0){
				// er can only be 0, 1, 4 or 5. With 1 (flash error) every device button is off.
				// With 4 or 5, Program stays on and the others are off. For example, Err = 0x04
				// gives er = 4, so BtnDevice_Program is enabled.
				int er = Err & 0x05;
				if(er != 0){
					btnFreqCheck.Enabled=false;
					btnE5Config.Enabled=false;
					BtnDevice_Verify.Enabled=false;
					if(er == 1){
						BtnDevice_Program.Enabled=false;
					}else{
						BtnDevice_Program.Enabled=true;
					}
				}else{
					btnE5Config.Enabled=true;
					btnFreqCheck.Enabled=true;
					BtnDevice_Verify.Enabled=true;
					BtnDevice_Program.Enabled=true;
				}
				radioBuzOFF.Enabled = true;
				radioBuzz1.Enabled = true;
				radioBuzz2.Enabled = true;
				radioBuzz3.Enabled = true;
			}else{
				btnE5Config.Enabled=false;
				btnFreqCheck.Enabled=false;
				BtnDevice_Verify.Enabled=false;
				BtnDevice_Program.Enabled=false;
				radioBuzOFF.Enabled = false;
				radioBuzz1.Enabled = false;
				radioBuzz2.Enabled = false;
				radioBuzz3.Enabled = false;
			}
			
			// When disconnected, the firmware button keeps whatever state it had before this call.
			if(usbconnection){
				btnFirmwareUpdate.Enabled=true;
			}
			
		}

		/// <summary>
		/// Stops timer1 first so its tick does not read away replies mid-operation. The 100 ms
		/// sleep blocks the UI thread.
		/// </summary>
		void Button_start(){
			timer1.Stop();
			DisableButton();
			System.Threading.Thread.Sleep(100);
			ProgressBar1.Minimum=0;
			ProgressBar1.Value=0;
			ProgressBar1.Step=1;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		}
		
		/// <summary>
		/// Fills the progress bar to its maximum whatever step count was reached.
		/// </summary>
		void Button_end(){
			timer1.Start();
			EnableButton();
			ProgressBar1.Value=ProgressBar1.Maximum;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
#endregion
#region Check USB Connection
		/// <summary>
		/// Compares the current link state with usbconnection so each connect and each disconnect
		/// is handled exactly once. It is called both at load and from every timer1 tick.
		/// </summary>
		void CheckUSBConnection(){
			bool checkusbconnection,firmware_update_mode;
			checkusbconnection = t_USB1.IsConnected();
			firmware_update_mode=false;
			// Only a rising edge starts the writer-type query below.
			if((checkusbconnection==true)&&(usbconnection==false)){
				LogAMessage("Writer-E5 is Connected.");
				firmware_update_mode=true;
			}
			else if((checkusbconnection==false)&&(usbconnection==true)){
				LogAMessage("Writer-E5 is NOT Connected!");
				//---- Disable Button -------------
				btnE5Config.Enabled=false;
				BtnDevice_Verify.Enabled=false;
				BtnDevice_Program.Enabled=false;
				btnFirmwareUpdate.Enabled=false;
				btnUpdate.Enabled=false;
				btnVerify.Enabled=false;
				btnFreqCheck.Enabled=false;
				radioBuzOFF.Enabled = false;
				radioBuzz1.Enabled = false;
				radioBuzz2.Enabled = false;
				radioBuzz3.Enabled = false;
				radioBuzOFF.Checked = false;
				radioBuzz1.Checked = false;
				radioBuzz2.Checked = false;
				radioBuzz3.Checked = false;
				// Masking with 0xFD clears bit 0x02 and also any bit above 0xFF, while bit 0x01
				// and bits 2 to 7 survive.
				writer_status &= 0xFD;
				
				label_e5_device.Text="";
				label_e5_config.Text="";
				label_e5_chksum.Text="";
				lb_pic_version.Text="";
				lb_pcb_version.Text="";
				lb_serial_no.Text="";
				lbRolling_maxcnt.Text="";
				lbRolling_cnt.Text="";
				lbRolling_value1.Text="";
				lbRolling_value2.Text="";
				lbRolling_value3.Text="";
				lbRolling_value4.Text="";
				lbRolling_addr1.Text="";
				lbRolling_addr2.Text="";
				lbFreq.Text="";			
				radioOn.Checked=false;
				radioOff.Checked=false;
				label4.ForeColor=System.Drawing.Color.Gray;
				label5.ForeColor=System.Drawing.Color.Gray;
				label6.ForeColor=System.Drawing.Color.Gray;
			}
			// Stored after the comparisons, so the next poll sees this state as the previous one.
			usbconnection = checkusbconnection;

			
			// After a 1 s settle on a new connection, the writer type is queried while the
			// controls are disabled. The work ends with timer1.Start and EnableButton rather than
			// Button_end, so the progress bar is not filled to its maximum.
			if((firmware_update_mode==true) && update_firmware){
				System.Threading.Thread.Sleep(1000);
				Button_start();
				ProgressStatus1.Text="Ready";
				
				// Button_start has already stopped timer1, so this Stop has no further effect.
				timer1.Stop();
				writer_type_get_from_e5(writer_type,writer_type_pin);
				timer1.Start();
				EnableButton();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}
		#endregion
#region Log & Init
		/// <summary>
		/// Adds one line to the status box. ScrollToCaret runs before the text is appended.
		/// </summary>
		void LogAMessage(string reportEvent)
		{
			rtb_status.ScrollToCaret();
			rtb_status.AppendText(reportEvent + "\n");
		}
#endregion

		/// <summary>
		/// Reads a chip type and pin setting from MyTest.txt in the current working directory,
		/// selects the matching combo entry and then blocks the UI thread for 1 s.
		/// </summary>
		void Init_Read_Register_File()
		{
			int wr=3,wrp=1;
			string fileName = "MyTest.txt";

			// A missing file is created holding the defaults 3 and 1, so the read below always
			// finds a file.
			if(File.Exists(fileName)==false){
				using (StreamWriter wf = File.CreateText(fileName)) {
					wf.WriteLine(Convert.ToString(wr));
					wf.WriteLine(Convert.ToString(wrp));
				}
			}
			
			// Convert.ToInt32 throws FormatException on an empty or non-numeric line; only a
			// missing line falls back to the default.
			using (StreamReader rf = File.OpenText(fileName)) {
				string s = "";
				if ((s = rf.ReadLine()) != null) {
					wr = Convert.ToInt32(s);
				}else{
					wr = 3;
				}
				// Any type outside this set becomes 3. Type 11 passes but has no branch below, so
				// it lands in the final else as "MK9A35P".
				if(wr!= 1 && wr!= 2 && wr!= 3 && wr!=4 && wr!=6 && wr!=8 && wr!=10 && wr!=11 && wr!= 12 && wr!= 13 && wr!= 18 && wr!= 19 && wr!= 14 && wr!= 5 && wr!= 22){
					wr = 3;
				}
				// The pin value is taken as read, with no range check.
				if ((s = rf.ReadLine()) != null) {
					wrp = Convert.ToInt32(s);
				}else{
					wrp = 1;
				}
			}
			
			writer_type=wr;
			writer_type_pin=wrp;
			// Maps each accepted type to its combo text. The number-to-name pairs must agree with
			// the ones status_display_update uses.
			if(writer_type==1){
				checkiccombobox("MK7A10P");
			}
			else if(writer_type==3){
				checkiccombobox("MK7A11P");
			}
			else if(writer_type==2){
				checkiccombobox("MK7A20P");
			}
			else if(writer_type==4){
				checkiccombobox("MK7A21P");
			}
			else if(writer_type==6){
				checkiccombobox("MK9A120P");
			}
			else if(writer_type==8){
				checkiccombobox("MK7A22P");
			}
			else if(writer_type==12){
				checkiccombobox("MK7A23P");
			}
			else if(writer_type==10){
				checkiccombobox("MK8A03P");
			}
			else if(writer_type==13){
				checkiccombobox("MK9A50P");
			}
			else if(writer_type==18){
				checkiccombobox("MK7A25P");
			}
			else if(writer_type==19){
				checkiccombobox("MK6A11P");
			}
			else if(writer_type==14){
				checkiccombobox("MK9A35BP/EP");
			}
			else if(writer_type==5){
				checkiccombobox("MK9A80P");
			}
			else if(writer_type==22){
				checkiccombobox("MK6A12P");
			}
			else{
				// Reached by type 11 in particular.
				checkiccombobox("MK9A35P");
			}

			// Blocks the UI thread for one second during load.
			System.Threading.Thread.Sleep(1000);

		}
		
		/// <summary>
		/// Exact, case-sensitive match on the item text; when nothing matches, the first entry,
		/// index 0, is selected.
		/// </summary>
		void checkiccombobox(string type)
		{
			int icselect=0;
			for(int i=0;i<comboBox1.Items.Count;i++){
				if(comboBox1.Items[i].ToString()==type){
					icselect=i;
					break;
				}
			}
			comboBox1.SelectedIndex=icselect;
		}

		/// <summary>
		/// Sends two frames of eight zero bytes; the array is already all zero after new, and the
		/// loop keeps that explicit.
		/// </summary>
		void Reset_PIC(){
			byte[] SendPacket;
			SendPacket = new byte[8];

			for(int i=0; i<8; i++){
				SendPacket[i] = 0;
			}	
			//---- Send dummy and reload USB ----------
			t_USB1.Send(SendPacket, 8);
			t_USB1.Send(SendPacket, 8);
		}

		/// <summary>
		/// A reply byte of 0xff raises InvalidOperationException, with s_type in decimal as its
		/// message: s_type 7 gives "7", naming the step that failed.
		/// </summary>
		void ProcessAck(byte s,byte s_type){
			if(s==0xff){
				throw new InvalidOperationException(Convert.ToString(s_type));
			}
		}

		/// <summary>
		/// Clears what is waiting, sends one 8-byte frame and returns the first length bytes of
		/// the reply; a reply that is not there within timeout milliseconds throws. A length of 0
		/// sends and returns at once.
		/// </summary>
		byte[] CommandwithAck(byte[] frame, int length, string text, int timeout = 1000){
			// Whatever is already waiting is read and dropped first, so the bytes read afterwards
			// belong only to this frame's reply.
			uint waiting = t_USB1.ReadBufferSize;
			if(waiting != 0){
				t_USB1.Read(new byte[waiting], waiting);
			}
			// Always sends 8 bytes, so frame must hold at least eight.
			t_USB1.Send(frame, 8);
			byte[] reply = new byte[length];
			if(length == 0){
				return reply;
			}
			// The deadline is wall-clock time taken just after sending.
			DateTime limit = DateTime.Now.AddMilliseconds(timeout);
			// Polls every 1 ms on the calling thread; the UI stays frozen until enough bytes
			// arrive or the deadline passes.
			while(t_USB1.ReadBufferSize < length){
				if(DateTime.Now > limit){
					throw new TimeoutException("Writer TimeOut. "+text);
				}
				System.Threading.Thread.Sleep(1);
			}
			// Reads exactly length bytes; any extra bytes stay queued until the next call's flush.
			t_USB1.Read(reply, (uint)length);
			return reply;
		}

		/// <summary>
		/// The target-chip commands (device program and verify, test mode) wait longer.
		/// </summary>
		byte[] CommandwithAck2(byte[] frame, int length, string text){
			// Same exchange with a 5000 ms deadline instead of the 1000 ms default.
			return CommandwithAck(frame, length, text, 5000);
		}

		/// <summary>
		/// A private method with the event-handler signature, called directly from Test_Com_Load.
		/// </summary>
		void OnResize(object sender, EventArgs e){
			ProgressStatus1.Width=100;
			if(this.Width>100){
				// The progress bar takes the form width minus the 100-pixel label and a 50-pixel
				// margin: an 800-pixel form gives a 650-pixel bar.
				ProgressBar1.Width=this.Width-ProgressStatus1.Width-50;
			}
			else{
				ProgressBar1.Width=0;
			}
		}

		/// <summary>
		/// The parameter hides the field of the same name, so the result depends only on the
		/// argument. Type 3 gives 0x800 (2048). Unlisted types, such as 2, 4, 8, 12 and 18, get
		/// 0x1000.
		/// </summary>
		int getwritertypelength(int writer_type){
			if(writer_type==11 ||writer_type==14){
				return 0x1c00;
			}else if(writer_type==6){
				return 0x6000;
			}else if(writer_type==10 ||writer_type==5){
				return 0x4000;
			}else if(writer_type==3 ||writer_type==1 ||writer_type==19 || writer_type==22){
				return 0x800;
			}else if(writer_type==13){
				return 0x2800;
			}else{
				return 0x1000;
			}
		}

		/// <summary>
		/// Turns e5_writer_type and e5_writer_type_pin into the device name, then turns Err into
		/// checksum, config and write-protect readouts. A type with no branch here leaves the
		/// device label unchanged.
		/// </summary>
		void status_display_update(){
			if(e5_writer_type==6){
				label_e5_device.Text="MK9A120P-DIE";
			}else if(e5_writer_type==11){
				label_e5_device.Text="MK9A35P-DIE";
			}else if(e5_writer_type==5){
				label_e5_device.Text="MK9A80P-DIE";
			}else if(e5_writer_type==14){
				label_e5_device.Text="MK9A35BP/EP-DIE";
			}else if(e5_writer_type==13){
				label_e5_device.Text="MK9A50P-DIE";
			}else if(e5_writer_type==10){
				label_e5_device.Text="MK8A03P-DIE";
			}else if(e5_writer_type==8){// mk7a22p
				// Pin codes 1 to 7 select the package; any other code shows an error name.
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK7A22PS8C / Die";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK7A22PS14C";
				}else if(e5_writer_type_pin==3){
					label_e5_device.Text="MK7A22PS20C";
				}else if(e5_writer_type_pin==4){
					label_e5_device.Text="MK7A22PS24C";
				}else if(e5_writer_type_pin==5){
					label_e5_device.Text="MK7A22PD24C";
				}else if(e5_writer_type_pin==6){
					label_e5_device.Text="MK7A22PS28C";
				}else if(e5_writer_type_pin==7){
					label_e5_device.Text="MK7A22PS32C";
				}else{
					label_e5_device.Text="MK7A22P_Error";
				}
			}else if(e5_writer_type==12){//mk7a23p
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK7A23PS8C / Die";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK7A23PS14C";
				}else if(e5_writer_type_pin==3){
					label_e5_device.Text="MK7A23PS20C";
				}else if(e5_writer_type_pin==4){
					label_e5_device.Text="MK7A23PS24C";
				}else if(e5_writer_type_pin==5){
					label_e5_device.Text="MK7A23PD24C";
				}else if(e5_writer_type_pin==6){
					label_e5_device.Text="MK7A23PS28C";
				}else if(e5_writer_type_pin==7){
					label_e5_device.Text="MK7A23PS32C";
				}else{
					label_e5_device.Text="MK7A23P_Error";
				}
			}else if(e5_writer_type==4){
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK7A21PS8C / Die";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK7A21PS14C";
				}else if(e5_writer_type_pin==3){
					label_e5_device.Text="MK7A21PS18C";
				}else{
					label_e5_device.Text="MK7A21PS8C";
				}
			}else if(e5_writer_type==18){
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK7A25PS8C / Die";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK7A25PS14C";
				}else if(e5_writer_type_pin==3){
					label_e5_device.Text="MK7A25PS18C";
				}else{
					label_e5_device.Text="MK7A25PS8C";
				}
			}else if(e5_writer_type==3){//7A11
				// For 7A11, 6A11 and 6A12, pin codes 0x81 and 0x82 show the same packages as 1 and
				// 2, but without "/ Die".
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK7A11PS8C / Die";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK7A11PS14C";
				}else if(e5_writer_type_pin==0x81){
					label_e5_device.Text="MK7A11PS8C";
				}else if(e5_writer_type_pin==0x82){
					label_e5_device.Text="MK7A11PS14C";
				}else{
					label_e5_device.Text="MK7A11PD8C";
				}
			}else if(e5_writer_type==19){//6A11
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK6A11PS8C / Die";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK6A11PS14C";
				}else if(e5_writer_type_pin==0x81){
					label_e5_device.Text="MK6A11PS8C";
				}else if(e5_writer_type_pin==0x82){
					label_e5_device.Text="MK6A11PS14C";
				}else{
					label_e5_device.Text="MK6A11PD8C";
				}
			}else if(e5_writer_type==22){//6A12
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK6A12PS8C / Die";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK6A12PS14C";
				}else if(e5_writer_type_pin==0x81){
					label_e5_device.Text="MK6A12PS8C";
				}else if(e5_writer_type_pin==0x82){
					label_e5_device.Text="MK6A12PS14C";
				}else{
					label_e5_device.Text="MK6A12PD8C";
				}
			}else if(e5_writer_type==1){
				// Only pins 1 to 3 have text here; any other pin leaves the label as it was.
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK7A10P-DIE";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK7A10PS14C";
				}else if(e5_writer_type_pin==3){
					label_e5_device.Text="MK7A10PS18C";
				}
			}else if(e5_writer_type==2){
				if(e5_writer_type_pin==1){
					label_e5_device.Text="MK7A20P-DIE";
				}else if(e5_writer_type_pin==2){
					label_e5_device.Text="MK7A20PS18C";
				}else if(e5_writer_type_pin==3){
					label_e5_device.Text="MK7A20PS20C";
				}else{
					label_e5_device.Text="MK7A20PS28C";
				}
			}
			
			// er = 5 (both bits set) matches no branch below, so labels and radio buttons keep
			// their previous values.
			int er = Err & 0x05;
			if(er == 0){
				// Only the low 16 bits are shown: a checksum of 0x12345 appears as "2345 (Hex)".
				label_e5_chksum.Text=(e5_checksum16%0x10000).ToString("X4")+" (Hex)";
				label_e5_config.Text=(e5_config%0x10000).ToString("X4")+" (Hex)";
				
				// Undoes the grey that a disconnect applies.
				label4.ForeColor=System.Drawing.Color.Black;
				label5.ForeColor=System.Drawing.Color.Black;
				label6.ForeColor=System.Drawing.Color.Black;
				int wpbit;
				// Where the write-protect bit sits depends on the chip. Types 11, 13, 14 and 5 use
				// 0x10, type 10 uses 0x02 and the rest use 0x08. For example, type 10 with
				// e5_config 0x0002 gives a nonzero wpbit, so radioOff is checked.
				if(e5_writer_type==11 || e5_writer_type==13 || e5_writer_type==14 ||e5_writer_type==5){
					wpbit = e5_config & 0x0010;
				}else if(e5_writer_type==10){
					wpbit = e5_config & 0x0002;
				}else{
					wpbit = e5_config & 0x0008;
				}
				// A clear bit means protection is on.
				if(wpbit==0){
					radioOn.Checked=true;
					radioOff.Checked=false;
				}else{
					radioOn.Checked=false;
					radioOff.Checked=true;
				}
			}else if(er == 0x01){
				// On a flash error or in blank-check mode, no checksum or protection state is
				// shown.
				label_e5_config.Text="FLASH Error";
				label_e5_chksum.Text="";
				radioOff.Checked=false;
				radioOn.Checked=false;
			}else if(er == 0x04){
				label_e5_config.Text="BlankCheck Mode";
				label_e5_chksum.Text="";
				radioOff.Checked=false;
				radioOn.Checked=false;
			}
			
		}

	}//Public Class End
}//Namespace End
