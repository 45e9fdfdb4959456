namespace Writer
{
    partial class Test_Com
    {
        /// <summary>
        /// Creates the main window's controls; the fields are declared in Test_Com.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txBxOpenfile = new System.Windows.Forms.TextBox();
            this.btnOpenfile = new System.Windows.Forms.Button();
            this.chkBox_BlankCheck = new System.Windows.Forms.CheckBox();
            this.label_checksum = new System.Windows.Forms.Label();
            this.label_w_checksum = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnFirmwareUpdate = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnFreqCheck = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lbFreq = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_e5_device = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_e5_config = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_e5_chksum = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioOn = new System.Windows.Forms.RadioButton();
            this.radioOff = new System.Windows.Forms.RadioButton();
            this.btnE5Config = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lb_pic_version = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lb_pcb_version = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lb_serial_no = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.radioBuzOFF = new System.Windows.Forms.RadioButton();
            this.radioBuzz1 = new System.Windows.Forms.RadioButton();
            this.radioBuzz2 = new System.Windows.Forms.RadioButton();
            this.radioBuzz3 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btn_start_mode = new System.Windows.Forms.Button();
            this.btn_end_mode = new System.Windows.Forms.Button();
            this.lbl_prog_addr = new System.Windows.Forms.Label();
            this.txtBx_prog_addr = new System.Windows.Forms.TextBox();
            this.lbl_prog_value = new System.Windows.Forms.Label();
            this.txtBx_prog_value = new System.Windows.Forms.TextBox();
            this.btn_testing_prog = new System.Windows.Forms.Button();
            this.lbl_read_addr = new System.Windows.Forms.Label();
            this.txtBx_read_addr = new System.Windows.Forms.TextBox();
            this.lbl_read_value = new System.Windows.Forms.Label();
            this.txtBx_Read_value = new System.Windows.Forms.TextBox();
            this.btn_testing_Read = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkBxSerialNo = new System.Windows.Forms.CheckBox();
            this.lblSerialFile = new System.Windows.Forms.Label();
            this.txtBxSerialFile = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtBx_start_rolling_buffer = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBx_end_rolling_buffer = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lbRolling_maxcnt = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbRolling_cnt = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbRolling_addr1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbRolling_value1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbRolling_addr2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbRolling_value2 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbRolling_value3 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbRolling_value4 = new System.Windows.Forms.Label();
            this.BtnDevice_Program = new System.Windows.Forms.Button();
            this.BtnDevice_Verify = new System.Windows.Forms.Button();
            this.rtb_status = new System.Windows.Forms.RichTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.BlankCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.Flash_Program = new System.Windows.Forms.ToolStripButton();
            this.Flash_Read = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.Verify_pc = new System.Windows.Forms.ToolStripButton();
            this.Verify_flash = new System.Windows.Forms.ToolStripButton();
            this.Config_toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectIC = new System.Windows.Forms.ToolStripDropDownButton();
            this.Sel_IC_7a11pToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a11p_d8c_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a11p_d14c_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a11p_s8c_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a11p_s14c_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a21pToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a22pToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a22p_d20c_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a22p_d24c_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a22p_d32c_toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a22p_s8c_toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a22p_s14c_toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_7a22p_s28c_toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_8a03pToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_IC_9a35ptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ProgressStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1240, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // ToolsToolStripMenuItem
            // 
            this.ToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.ToolsToolStripMenuItem.Name = "ToolsToolStripMenuItem";
            this.ToolsToolStripMenuItem.Text = "Tools";
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Text = "Update Writer Firmware";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1240, 574);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1240, 574);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectIC,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripButton2,
            this.BlankCheck,
            this.toolStripButton4,
            this.toolStripButton5,
            this.Flash_Program,
            this.Flash_Read,
            this.toolStripButton9,
            this.toolStripButton10,
            this.Verify_pc,
            this.Verify_flash,
            this.Config_toolStripButton11});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Open";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Read";
            // 
            // BlankCheck
            // 
            this.BlankCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BlankCheck.Name = "BlankCheck";
            this.BlankCheck.Text = "BlankCheck";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "Program";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "Verify";
            // 
            // Flash_Program
            // 
            this.Flash_Program.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Flash_Program.Name = "Flash_Program";
            this.Flash_Program.Text = "Flash Program";
            // 
            // Flash_Read
            // 
            this.Flash_Read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Flash_Read.Name = "Flash_Read";
            this.Flash_Read.Text = "Flash Read";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Text = "Erase";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Text = "Auto";
            // 
            // Verify_pc
            // 
            this.Verify_pc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Verify_pc.Name = "Verify_pc";
            this.Verify_pc.Text = "Verify PC";
            // 
            // Verify_flash
            // 
            this.Verify_flash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Verify_flash.Name = "Verify_flash";
            this.Verify_flash.Text = "Verify Flash";
            // 
            // Config_toolStripButton11
            // 
            this.Config_toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Config_toolStripButton11.Name = "Config_toolStripButton11";
            this.Config_toolStripButton11.Text = "Config";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // SelectIC
            // 
            this.SelectIC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SelectIC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sel_IC_7a11pToolStripMenuItem,
            this.Sel_IC_7a21pToolStripMenuItem,
            this.Sel_IC_7a22pToolStripMenuItem,
            this.Sel_IC_8a03pToolStripMenuItem,
            this.Sel_IC_9a35ptoolStripMenuItem});
            this.SelectIC.Name = "SelectIC";
            this.SelectIC.Text = "Select IC";
            // 
            // Sel_IC_7a11pToolStripMenuItem
            // 
            this.Sel_IC_7a11pToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sel_IC_7a11p_d8c_toolStripMenuItem1,
            this.Sel_IC_7a11p_d14c_toolStripMenuItem2,
            this.Sel_IC_7a11p_s8c_toolStripMenuItem1,
            this.Sel_IC_7a11p_s14c_toolStripMenuItem2});
            this.Sel_IC_7a11pToolStripMenuItem.Name = "Sel_IC_7a11pToolStripMenuItem";
            this.Sel_IC_7a11pToolStripMenuItem.Text = "MK7A11P";
            // 
            // Sel_IC_7a11p_d8c_toolStripMenuItem1
            // 
            this.Sel_IC_7a11p_d8c_toolStripMenuItem1.Name = "Sel_IC_7a11p_d8c_toolStripMenuItem1";
            this.Sel_IC_7a11p_d8c_toolStripMenuItem1.Text = "MK7A11PD8C";
            // 
            // Sel_IC_7a11p_d14c_toolStripMenuItem2
            // 
            this.Sel_IC_7a11p_d14c_toolStripMenuItem2.Name = "Sel_IC_7a11p_d14c_toolStripMenuItem2";
            this.Sel_IC_7a11p_d14c_toolStripMenuItem2.Text = "MK7A11PD14C";
            // 
            // Sel_IC_7a11p_s8c_toolStripMenuItem1
            // 
            this.Sel_IC_7a11p_s8c_toolStripMenuItem1.Name = "Sel_IC_7a11p_s8c_toolStripMenuItem1";
            this.Sel_IC_7a11p_s8c_toolStripMenuItem1.Text = "MK7A11PS8C";
            // 
            // Sel_IC_7a11p_s14c_toolStripMenuItem2
            // 
            this.Sel_IC_7a11p_s14c_toolStripMenuItem2.Name = "Sel_IC_7a11p_s14c_toolStripMenuItem2";
            this.Sel_IC_7a11p_s14c_toolStripMenuItem2.Text = "MK7A11PS14C";
            // 
            // Sel_IC_7a21pToolStripMenuItem
            // 
            this.Sel_IC_7a21pToolStripMenuItem.Name = "Sel_IC_7a21pToolStripMenuItem";
            this.Sel_IC_7a21pToolStripMenuItem.Text = "MK7A21P";
            // 
            // Sel_IC_7a22pToolStripMenuItem
            // 
            this.Sel_IC_7a22pToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sel_IC_7a22p_d20c_toolStripMenuItem1,
            this.Sel_IC_7a22p_d24c_toolStripMenuItem2,
            this.Sel_IC_7a22p_d32c_toolStripMenuItem3,
            this.Sel_IC_7a22p_s8c_toolStripMenuItem4,
            this.Sel_IC_7a22p_s14c_toolStripMenuItem5,
            this.Sel_IC_7a22p_s28c_toolStripMenuItem6});
            this.Sel_IC_7a22pToolStripMenuItem.Name = "Sel_IC_7a22pToolStripMenuItem";
            this.Sel_IC_7a22pToolStripMenuItem.Text = "MK7A22P";
            // 
            // Sel_IC_7a22p_d20c_toolStripMenuItem1
            // 
            this.Sel_IC_7a22p_d20c_toolStripMenuItem1.Name = "Sel_IC_7a22p_d20c_toolStripMenuItem1";
            this.Sel_IC_7a22p_d20c_toolStripMenuItem1.Text = "MK7A22PD20C";
            // 
            // Sel_IC_7a22p_d24c_toolStripMenuItem2
            // 
            this.Sel_IC_7a22p_d24c_toolStripMenuItem2.Name = "Sel_IC_7a22p_d24c_toolStripMenuItem2";
            this.Sel_IC_7a22p_d24c_toolStripMenuItem2.Text = "MK7A22PD24C";
            // 
            // Sel_IC_7a22p_d32c_toolStripMenuItem3
            // 
            this.Sel_IC_7a22p_d32c_toolStripMenuItem3.Name = "Sel_IC_7a22p_d32c_toolStripMenuItem3";
            this.Sel_IC_7a22p_d32c_toolStripMenuItem3.Text = "MK7A22PD32C";
            // 
            // Sel_IC_7a22p_s8c_toolStripMenuItem4
            // 
            this.Sel_IC_7a22p_s8c_toolStripMenuItem4.Name = "Sel_IC_7a22p_s8c_toolStripMenuItem4";
            this.Sel_IC_7a22p_s8c_toolStripMenuItem4.Text = "MK7A22PS8C";
            // 
            // Sel_IC_7a22p_s14c_toolStripMenuItem5
            // 
            this.Sel_IC_7a22p_s14c_toolStripMenuItem5.Name = "Sel_IC_7a22p_s14c_toolStripMenuItem5";
            this.Sel_IC_7a22p_s14c_toolStripMenuItem5.Text = "MK7A22PS14C";
            // 
            // Sel_IC_7a22p_s28c_toolStripMenuItem6
            // 
            this.Sel_IC_7a22p_s28c_toolStripMenuItem6.Name = "Sel_IC_7a22p_s28c_toolStripMenuItem6";
            this.Sel_IC_7a22p_s28c_toolStripMenuItem6.Text = "MK7A22PS28C";
            // 
            // Sel_IC_8a03pToolStripMenuItem
            // 
            this.Sel_IC_8a03pToolStripMenuItem.Name = "Sel_IC_8a03pToolStripMenuItem";
            this.Sel_IC_8a03pToolStripMenuItem.Text = "MK8A03P";
            // 
            // Sel_IC_9a35ptoolStripMenuItem
            // 
            this.Sel_IC_9a35ptoolStripMenuItem.Name = "Sel_IC_9a35ptoolStripMenuItem";
            this.Sel_IC_9a35ptoolStripMenuItem.Text = "MK9A35P";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.hexTextBox1);
            this.splitContainer1.Panel2.Controls.Add(this.rtb_status);
            this.splitContainer1.Size = new System.Drawing.Size(1240, 574);
            this.splitContainer1.SplitterDistance = 730;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(730, 574);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Controls.Add(this.groupBox9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox8);
            this.panel2.Controls.Add(this.groupBox11);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox10);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 165);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "IC Type";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(10, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(210, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(10, 48);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(210, 88);
            this.listBox1.TabIndex = 1;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Location = new System.Drawing.Point(10, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Device: ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txBxOpenfile);
            this.groupBox2.Controls.Add(this.btnOpenfile);
            this.groupBox2.Controls.Add(this.chkBox_BlankCheck);
            this.groupBox2.Controls.Add(this.label_checksum);
            this.groupBox2.Controls.Add(this.label_w_checksum);
            this.groupBox2.Location = new System.Drawing.Point(5, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 120);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "File";
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Filename: ";
            // 
            // txBxOpenfile
            // 
            this.txBxOpenfile.Location = new System.Drawing.Point(10, 40);
            this.txBxOpenfile.Name = "txBxOpenfile";
            this.txBxOpenfile.Size = new System.Drawing.Size(150, 19);
            this.txBxOpenfile.TabIndex = 1;
            this.txBxOpenfile.ReadOnly = true;
            // 
            // btnOpenfile
            // 
            this.btnOpenfile.Location = new System.Drawing.Point(165, 38);
            this.btnOpenfile.Name = "btnOpenfile";
            this.btnOpenfile.Size = new System.Drawing.Size(55, 23);
            this.btnOpenfile.TabIndex = 2;
            this.btnOpenfile.UseVisualStyleBackColor = true;
            this.btnOpenfile.Text = "Open";
            this.btnOpenfile.Click += new System.EventHandler(this.btnOpenfile_Click);
            // 
            // chkBox_BlankCheck
            // 
            this.chkBox_BlankCheck.Location = new System.Drawing.Point(10, 66);
            this.chkBox_BlankCheck.Name = "chkBox_BlankCheck";
            this.chkBox_BlankCheck.Size = new System.Drawing.Size(120, 18);
            this.chkBox_BlankCheck.TabIndex = 3;
            this.chkBox_BlankCheck.UseVisualStyleBackColor = true;
            this.chkBox_BlankCheck.Text = "Blank Check";
            this.chkBox_BlankCheck.CheckedChanged += new System.EventHandler(this.chkBox_BlankCheck_CheckedChanged);
            // 
            // label_checksum
            // 
            this.label_checksum.AutoSize = false;
            this.label_checksum.Location = new System.Drawing.Point(10, 92);
            this.label_checksum.Name = "label_checksum";
            this.label_checksum.Size = new System.Drawing.Size(70, 15);
            this.label_checksum.TabIndex = 4;
            this.label_checksum.Text = "Checksum:";
            // 
            // label_w_checksum
            // 
            this.label_w_checksum.AutoSize = false;
            this.label_w_checksum.Location = new System.Drawing.Point(85, 92);
            this.label_w_checksum.Name = "label_w_checksum";
            this.label_w_checksum.Size = new System.Drawing.Size(135, 15);
            this.label_w_checksum.TabIndex = 5;
            this.label_w_checksum.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnUpdate);
            this.groupBox3.Controls.Add(this.btnVerify);
            this.groupBox3.Controls.Add(this.btnConfig);
            this.groupBox3.Controls.Add(this.btnExit);
            this.groupBox3.Location = new System.Drawing.Point(5, 300);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(230, 95);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "Writer";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(10, 20);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 30);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(120, 20);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(100, 30);
            this.btnVerify.TabIndex = 1;
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Text = "Verify";
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(10, 56);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(100, 30);
            this.btnConfig.TabIndex = 2;
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Text = "Config";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(120, 56);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 30);
            this.btnExit.TabIndex = 3;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnFirmwareUpdate);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Location = new System.Drawing.Point(5, 400);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(230, 55);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.Text = "Writer Firmware";
            // 
            // btnFirmwareUpdate
            // 
            this.btnFirmwareUpdate.Location = new System.Drawing.Point(10, 20);
            this.btnFirmwareUpdate.Name = "btnFirmwareUpdate";
            this.btnFirmwareUpdate.Size = new System.Drawing.Size(130, 25);
            this.btnFirmwareUpdate.TabIndex = 0;
            this.btnFirmwareUpdate.UseVisualStyleBackColor = true;
            this.btnFirmwareUpdate.Text = "Firmware Update";
            this.btnFirmwareUpdate.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = false;
            this.label10.Location = new System.Drawing.Point(145, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 15);
            this.label10.TabIndex = 1;
            this.label10.Text = "(.rom file)";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnFreqCheck);
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.lbFreq);
            this.groupBox9.Location = new System.Drawing.Point(5, 460);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(230, 55);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.Text = "Frequency";
            // 
            // btnFreqCheck
            // 
            this.btnFreqCheck.Location = new System.Drawing.Point(10, 20);
            this.btnFreqCheck.Name = "btnFreqCheck";
            this.btnFreqCheck.Size = new System.Drawing.Size(100, 25);
            this.btnFreqCheck.TabIndex = 0;
            this.btnFreqCheck.UseVisualStyleBackColor = true;
            this.btnFreqCheck.Text = "Freq Check";
            // 
            // label7
            // 
            this.label7.AutoSize = false;
            this.label7.Location = new System.Drawing.Point(115, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "Freq:";
            // 
            // lbFreq
            // 
            this.lbFreq.AutoSize = false;
            this.lbFreq.Location = new System.Drawing.Point(155, 25);
            this.lbFreq.Name = "lbFreq";
            this.lbFreq.Size = new System.Drawing.Size(65, 15);
            this.lbFreq.TabIndex = 2;
            this.lbFreq.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label_e5_device);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label_e5_config);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label_e5_chksum);
            this.groupBox4.Controls.Add(this.groupBox7);
            this.groupBox4.Controls.Add(this.btnE5Config);
            this.groupBox4.Location = new System.Drawing.Point(5, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(230, 180);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.Text = "Writer Status";
            // 
            // label4
            // 
            this.label4.AutoSize = false;
            this.label4.Location = new System.Drawing.Point(10, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Device:";
            // 
            // label_e5_device
            // 
            this.label_e5_device.AutoSize = false;
            this.label_e5_device.Location = new System.Drawing.Point(80, 20);
            this.label_e5_device.Name = "label_e5_device";
            this.label_e5_device.Size = new System.Drawing.Size(145, 15);
            this.label_e5_device.TabIndex = 1;
            this.label_e5_device.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = false;
            this.label5.Location = new System.Drawing.Point(10, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "Config:";
            // 
            // label_e5_config
            // 
            this.label_e5_config.AutoSize = false;
            this.label_e5_config.Location = new System.Drawing.Point(80, 40);
            this.label_e5_config.Name = "label_e5_config";
            this.label_e5_config.Size = new System.Drawing.Size(145, 15);
            this.label_e5_config.TabIndex = 3;
            this.label_e5_config.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = false;
            this.label6.Location = new System.Drawing.Point(10, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "Checksum:";
            // 
            // label_e5_chksum
            // 
            this.label_e5_chksum.AutoSize = false;
            this.label_e5_chksum.Location = new System.Drawing.Point(80, 60);
            this.label_e5_chksum.Name = "label_e5_chksum";
            this.label_e5_chksum.Size = new System.Drawing.Size(145, 15);
            this.label_e5_chksum.TabIndex = 5;
            this.label_e5_chksum.Text = "";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.radioOn);
            this.groupBox7.Controls.Add(this.radioOff);
            this.groupBox7.Location = new System.Drawing.Point(10, 80);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(210, 48);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = false;
            this.label3.Location = new System.Drawing.Point(8, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Protect:";
            // 
            // radioOn
            // 
            this.radioOn.Location = new System.Drawing.Point(70, 19);
            this.radioOn.Name = "radioOn";
            this.radioOn.Size = new System.Drawing.Size(60, 18);
            this.radioOn.TabIndex = 1;
            this.radioOn.AutoCheck = false;
            this.radioOn.UseVisualStyleBackColor = true;
            this.radioOn.Text = "ON";
            // 
            // radioOff
            // 
            this.radioOff.Location = new System.Drawing.Point(135, 19);
            this.radioOff.Name = "radioOff";
            this.radioOff.Size = new System.Drawing.Size(60, 18);
            this.radioOff.TabIndex = 2;
            this.radioOff.AutoCheck = false;
            this.radioOff.UseVisualStyleBackColor = true;
            this.radioOff.Text = "OFF";
            // 
            // btnE5Config
            // 
            this.btnE5Config.Location = new System.Drawing.Point(10, 138);
            this.btnE5Config.Name = "btnE5Config";
            this.btnE5Config.Size = new System.Drawing.Size(100, 30);
            this.btnE5Config.TabIndex = 7;
            this.btnE5Config.UseVisualStyleBackColor = true;
            this.btnE5Config.Text = "Config View";
            this.btnE5Config.Click += new System.EventHandler(this.btnE5Config_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.lb_pic_version);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.lb_pcb_version);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.lb_serial_no);
            this.groupBox8.Location = new System.Drawing.Point(5, 190);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(230, 85);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.Text = "Writer Version";
            // 
            // label14
            // 
            this.label14.AutoSize = false;
            this.label14.Location = new System.Drawing.Point(10, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "PIC Version:";
            // 
            // lb_pic_version
            // 
            this.lb_pic_version.AutoSize = false;
            this.lb_pic_version.Location = new System.Drawing.Point(95, 20);
            this.lb_pic_version.Name = "lb_pic_version";
            this.lb_pic_version.Size = new System.Drawing.Size(125, 15);
            this.lb_pic_version.TabIndex = 1;
            this.lb_pic_version.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = false;
            this.label9.Location = new System.Drawing.Point(10, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 15);
            this.label9.TabIndex = 2;
            this.label9.Text = "PCB Version:";
            // 
            // lb_pcb_version
            // 
            this.lb_pcb_version.AutoSize = false;
            this.lb_pcb_version.Location = new System.Drawing.Point(95, 40);
            this.lb_pcb_version.Name = "lb_pcb_version";
            this.lb_pcb_version.Size = new System.Drawing.Size(125, 15);
            this.lb_pcb_version.TabIndex = 3;
            this.lb_pcb_version.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = false;
            this.label12.Location = new System.Drawing.Point(10, 60);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 15);
            this.label12.TabIndex = 4;
            this.label12.Text = "Serial No:";
            // 
            // lb_serial_no
            // 
            this.lb_serial_no.AutoSize = false;
            this.lb_serial_no.Location = new System.Drawing.Point(95, 60);
            this.lb_serial_no.Name = "lb_serial_no";
            this.lb_serial_no.Size = new System.Drawing.Size(125, 15);
            this.lb_serial_no.TabIndex = 5;
            this.lb_serial_no.Text = "";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label8);
            this.groupBox11.Controls.Add(this.radioBuzOFF);
            this.groupBox11.Controls.Add(this.radioBuzz1);
            this.groupBox11.Controls.Add(this.radioBuzz2);
            this.groupBox11.Controls.Add(this.radioBuzz3);
            this.groupBox11.Location = new System.Drawing.Point(5, 280);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(230, 50);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.Text = "Buzzer";
            // 
            // label8
            // 
            this.label8.AutoSize = false;
            this.label8.Location = new System.Drawing.Point(10, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "Level:";
            // 
            // radioBuzOFF
            // 
            this.radioBuzOFF.Location = new System.Drawing.Point(55, 20);
            this.radioBuzOFF.Name = "radioBuzOFF";
            this.radioBuzOFF.Size = new System.Drawing.Size(45, 18);
            this.radioBuzOFF.TabIndex = 1;
            this.radioBuzOFF.UseVisualStyleBackColor = true;
            this.radioBuzOFF.Text = "OFF";
            this.radioBuzOFF.CheckedChanged += new System.EventHandler(this.radioBuzOFF_CheckedChanged);
            // 
            // radioBuzz1
            // 
            this.radioBuzz1.Location = new System.Drawing.Point(100, 20);
            this.radioBuzz1.Name = "radioBuzz1";
            this.radioBuzz1.Size = new System.Drawing.Size(35, 18);
            this.radioBuzz1.TabIndex = 2;
            this.radioBuzz1.UseVisualStyleBackColor = true;
            this.radioBuzz1.Text = "1";
            this.radioBuzz1.CheckedChanged += new System.EventHandler(this.radioBuzz1_CheckedChanged);
            // 
            // radioBuzz2
            // 
            this.radioBuzz2.Location = new System.Drawing.Point(135, 20);
            this.radioBuzz2.Name = "radioBuzz2";
            this.radioBuzz2.Size = new System.Drawing.Size(35, 18);
            this.radioBuzz2.TabIndex = 3;
            this.radioBuzz2.UseVisualStyleBackColor = true;
            this.radioBuzz2.Text = "2";
            this.radioBuzz2.CheckedChanged += new System.EventHandler(this.radioBuzz2_CheckedChanged);
            // 
            // radioBuzz3
            // 
            this.radioBuzz3.Location = new System.Drawing.Point(170, 20);
            this.radioBuzz3.Name = "radioBuzz3";
            this.radioBuzz3.Size = new System.Drawing.Size(35, 18);
            this.radioBuzz3.TabIndex = 4;
            this.radioBuzz3.UseVisualStyleBackColor = true;
            this.radioBuzz3.Text = "3";
            this.radioBuzz3.CheckedChanged += new System.EventHandler(this.radioBuzz3_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btn_start_mode);
            this.groupBox5.Controls.Add(this.btn_end_mode);
            this.groupBox5.Controls.Add(this.lbl_prog_addr);
            this.groupBox5.Controls.Add(this.txtBx_prog_addr);
            this.groupBox5.Controls.Add(this.lbl_prog_value);
            this.groupBox5.Controls.Add(this.txtBx_prog_value);
            this.groupBox5.Controls.Add(this.btn_testing_prog);
            this.groupBox5.Controls.Add(this.lbl_read_addr);
            this.groupBox5.Controls.Add(this.txtBx_read_addr);
            this.groupBox5.Controls.Add(this.lbl_read_value);
            this.groupBox5.Controls.Add(this.txtBx_Read_value);
            this.groupBox5.Controls.Add(this.btn_testing_Read);
            this.groupBox5.Location = new System.Drawing.Point(5, 335);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(230, 180);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.Text = "Test Mode";
            // 
            // btn_start_mode
            // 
            this.btn_start_mode.Location = new System.Drawing.Point(10, 20);
            this.btn_start_mode.Name = "btn_start_mode";
            this.btn_start_mode.Size = new System.Drawing.Size(100, 25);
            this.btn_start_mode.TabIndex = 0;
            this.btn_start_mode.UseVisualStyleBackColor = true;
            this.btn_start_mode.Text = "Start Mode";
            this.btn_start_mode.Click += new System.EventHandler(this.btn_start_mode_Click);
            // 
            // btn_end_mode
            // 
            this.btn_end_mode.Location = new System.Drawing.Point(120, 20);
            this.btn_end_mode.Name = "btn_end_mode";
            this.btn_end_mode.Size = new System.Drawing.Size(100, 25);
            this.btn_end_mode.TabIndex = 1;
            this.btn_end_mode.UseVisualStyleBackColor = true;
            this.btn_end_mode.Text = "End Mode";
            this.btn_end_mode.Click += new System.EventHandler(this.btn_end_mode_Click);
            // 
            // lbl_prog_addr
            // 
            this.lbl_prog_addr.AutoSize = false;
            this.lbl_prog_addr.Location = new System.Drawing.Point(10, 58);
            this.lbl_prog_addr.Name = "lbl_prog_addr";
            this.lbl_prog_addr.Size = new System.Drawing.Size(55, 15);
            this.lbl_prog_addr.TabIndex = 2;
            this.lbl_prog_addr.Text = "Address:";
            // 
            // txtBx_prog_addr
            // 
            this.txtBx_prog_addr.Location = new System.Drawing.Point(70, 55);
            this.txtBx_prog_addr.Name = "txtBx_prog_addr";
            this.txtBx_prog_addr.Size = new System.Drawing.Size(50, 19);
            this.txtBx_prog_addr.TabIndex = 3;
            this.txtBx_prog_addr.MaxLength = 4;
            // 
            // lbl_prog_value
            // 
            this.lbl_prog_value.AutoSize = false;
            this.lbl_prog_value.Location = new System.Drawing.Point(10, 83);
            this.lbl_prog_value.Name = "lbl_prog_value";
            this.lbl_prog_value.Size = new System.Drawing.Size(55, 15);
            this.lbl_prog_value.TabIndex = 4;
            this.lbl_prog_value.Text = "Value:";
            // 
            // txtBx_prog_value
            // 
            this.txtBx_prog_value.Location = new System.Drawing.Point(70, 80);
            this.txtBx_prog_value.Name = "txtBx_prog_value";
            this.txtBx_prog_value.Size = new System.Drawing.Size(50, 19);
            this.txtBx_prog_value.TabIndex = 5;
            this.txtBx_prog_value.MaxLength = 4;
            // 
            // btn_testing_prog
            // 
            this.btn_testing_prog.Location = new System.Drawing.Point(130, 66);
            this.btn_testing_prog.Name = "btn_testing_prog";
            this.btn_testing_prog.Size = new System.Drawing.Size(90, 25);
            this.btn_testing_prog.TabIndex = 6;
            this.btn_testing_prog.UseVisualStyleBackColor = true;
            this.btn_testing_prog.Text = "Write";
            this.btn_testing_prog.Click += new System.EventHandler(this.btn_testing_prog_Click);
            // 
            // lbl_read_addr
            // 
            this.lbl_read_addr.AutoSize = false;
            this.lbl_read_addr.Location = new System.Drawing.Point(10, 118);
            this.lbl_read_addr.Name = "lbl_read_addr";
            this.lbl_read_addr.Size = new System.Drawing.Size(55, 15);
            this.lbl_read_addr.TabIndex = 7;
            this.lbl_read_addr.Text = "Address:";
            // 
            // txtBx_read_addr
            // 
            this.txtBx_read_addr.Location = new System.Drawing.Point(70, 115);
            this.txtBx_read_addr.Name = "txtBx_read_addr";
            this.txtBx_read_addr.Size = new System.Drawing.Size(50, 19);
            this.txtBx_read_addr.TabIndex = 8;
            this.txtBx_read_addr.MaxLength = 4;
            // 
            // lbl_read_value
            // 
            this.lbl_read_value.AutoSize = false;
            this.lbl_read_value.Location = new System.Drawing.Point(10, 143);
            this.lbl_read_value.Name = "lbl_read_value";
            this.lbl_read_value.Size = new System.Drawing.Size(55, 15);
            this.lbl_read_value.TabIndex = 9;
            this.lbl_read_value.Text = "Value:";
            // 
            // txtBx_Read_value
            // 
            this.txtBx_Read_value.Location = new System.Drawing.Point(70, 140);
            this.txtBx_Read_value.Name = "txtBx_Read_value";
            this.txtBx_Read_value.Size = new System.Drawing.Size(50, 19);
            this.txtBx_Read_value.TabIndex = 10;
            this.txtBx_Read_value.ReadOnly = true;
            // 
            // btn_testing_Read
            // 
            this.btn_testing_Read.Location = new System.Drawing.Point(130, 126);
            this.btn_testing_Read.Name = "btn_testing_Read";
            this.btn_testing_Read.Size = new System.Drawing.Size(90, 25);
            this.btn_testing_Read.TabIndex = 11;
            this.btn_testing_Read.UseVisualStyleBackColor = true;
            this.btn_testing_Read.Text = "Read";
            this.btn_testing_Read.Click += new System.EventHandler(this.btn_testing_Read_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chkBxSerialNo);
            this.groupBox10.Controls.Add(this.lblSerialFile);
            this.groupBox10.Controls.Add(this.txtBxSerialFile);
            this.groupBox10.Controls.Add(this.label20);
            this.groupBox10.Controls.Add(this.txtBx_start_rolling_buffer);
            this.groupBox10.Controls.Add(this.label21);
            this.groupBox10.Controls.Add(this.txtBx_end_rolling_buffer);
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.lbRolling_maxcnt);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.lbRolling_cnt);
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Controls.Add(this.lbRolling_addr1);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.lbRolling_value1);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.lbRolling_addr2);
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Controls.Add(this.lbRolling_value2);
            this.groupBox10.Controls.Add(this.label22);
            this.groupBox10.Controls.Add(this.lbRolling_value3);
            this.groupBox10.Controls.Add(this.label23);
            this.groupBox10.Controls.Add(this.lbRolling_value4);
            this.groupBox10.Controls.Add(this.BtnDevice_Program);
            this.groupBox10.Controls.Add(this.BtnDevice_Verify);
            this.groupBox10.Location = new System.Drawing.Point(5, 5);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(230, 320);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.Text = "Serial Number";
            // 
            // chkBxSerialNo
            // 
            this.chkBxSerialNo.Location = new System.Drawing.Point(10, 20);
            this.chkBxSerialNo.Name = "chkBxSerialNo";
            this.chkBxSerialNo.Size = new System.Drawing.Size(150, 18);
            this.chkBxSerialNo.TabIndex = 0;
            this.chkBxSerialNo.UseVisualStyleBackColor = true;
            this.chkBxSerialNo.Text = "Serial Number File";
            this.chkBxSerialNo.CheckedChanged += new System.EventHandler(this.chkBxSerialNo_CheckedChanged);
            // 
            // lblSerialFile
            // 
            this.lblSerialFile.AutoSize = false;
            this.lblSerialFile.Location = new System.Drawing.Point(10, 46);
            this.lblSerialFile.Name = "lblSerialFile";
            this.lblSerialFile.Size = new System.Drawing.Size(40, 15);
            this.lblSerialFile.TabIndex = 1;
            this.lblSerialFile.Text = "File:";
            this.lblSerialFile.Click += new System.EventHandler(this.lblSerialFile_Click);
            // 
            // txtBxSerialFile
            // 
            this.txtBxSerialFile.Location = new System.Drawing.Point(50, 43);
            this.txtBxSerialFile.Name = "txtBxSerialFile";
            this.txtBxSerialFile.Size = new System.Drawing.Size(170, 19);
            this.txtBxSerialFile.TabIndex = 2;
            this.txtBxSerialFile.ReadOnly = true;
            this.txtBxSerialFile.TextChanged += new System.EventHandler(this.txtBxSerialFile_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = false;
            this.label20.Location = new System.Drawing.Point(10, 73);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 15);
            this.label20.TabIndex = 3;
            this.label20.Text = "Start:";
            // 
            // txtBx_start_rolling_buffer
            // 
            this.txtBx_start_rolling_buffer.Location = new System.Drawing.Point(55, 70);
            this.txtBx_start_rolling_buffer.Name = "txtBx_start_rolling_buffer";
            this.txtBx_start_rolling_buffer.Size = new System.Drawing.Size(55, 19);
            this.txtBx_start_rolling_buffer.TabIndex = 4;
            this.txtBx_start_rolling_buffer.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
            this.txtBx_start_rolling_buffer.Leave += new System.EventHandler(this.OnLeave);
            // 
            // label21
            // 
            this.label21.AutoSize = false;
            this.label21.Location = new System.Drawing.Point(120, 73);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 15);
            this.label21.TabIndex = 5;
            this.label21.Text = "End:";
            // 
            // txtBx_end_rolling_buffer
            // 
            this.txtBx_end_rolling_buffer.Location = new System.Drawing.Point(160, 70);
            this.txtBx_end_rolling_buffer.Name = "txtBx_end_rolling_buffer";
            this.txtBx_end_rolling_buffer.Size = new System.Drawing.Size(60, 19);
            this.txtBx_end_rolling_buffer.TabIndex = 6;
            this.txtBx_end_rolling_buffer.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
            this.txtBx_end_rolling_buffer.Leave += new System.EventHandler(this.OnLeave);
            // 
            // label13
            // 
            this.label13.AutoSize = false;
            this.label13.Location = new System.Drawing.Point(10, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 15);
            this.label13.TabIndex = 7;
            this.label13.Text = "Max Count:";
            // 
            // lbRolling_maxcnt
            // 
            this.lbRolling_maxcnt.AutoSize = false;
            this.lbRolling_maxcnt.Location = new System.Drawing.Point(95, 100);
            this.lbRolling_maxcnt.Name = "lbRolling_maxcnt";
            this.lbRolling_maxcnt.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_maxcnt.TabIndex = 8;
            this.lbRolling_maxcnt.Text = "";
            // 
            // label17
            // 
            this.label17.AutoSize = false;
            this.label17.Location = new System.Drawing.Point(10, 120);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 15);
            this.label17.TabIndex = 9;
            this.label17.Text = "Counter:";
            // 
            // lbRolling_cnt
            // 
            this.lbRolling_cnt.AutoSize = false;
            this.lbRolling_cnt.Location = new System.Drawing.Point(95, 120);
            this.lbRolling_cnt.Name = "lbRolling_cnt";
            this.lbRolling_cnt.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_cnt.TabIndex = 10;
            this.lbRolling_cnt.Text = "";
            // 
            // label16
            // 
            this.label16.AutoSize = false;
            this.label16.Location = new System.Drawing.Point(10, 140);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 15);
            this.label16.TabIndex = 11;
            this.label16.Text = "Address 1:";
            // 
            // lbRolling_addr1
            // 
            this.lbRolling_addr1.AutoSize = false;
            this.lbRolling_addr1.Location = new System.Drawing.Point(95, 140);
            this.lbRolling_addr1.Name = "lbRolling_addr1";
            this.lbRolling_addr1.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_addr1.TabIndex = 12;
            this.lbRolling_addr1.Text = "";
            // 
            // label15
            // 
            this.label15.AutoSize = false;
            this.label15.Location = new System.Drawing.Point(10, 160);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 15);
            this.label15.TabIndex = 13;
            this.label15.Text = "Value 1:";
            // 
            // lbRolling_value1
            // 
            this.lbRolling_value1.AutoSize = false;
            this.lbRolling_value1.Location = new System.Drawing.Point(95, 160);
            this.lbRolling_value1.Name = "lbRolling_value1";
            this.lbRolling_value1.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_value1.TabIndex = 14;
            this.lbRolling_value1.Text = "";
            // 
            // label19
            // 
            this.label19.AutoSize = false;
            this.label19.Location = new System.Drawing.Point(10, 180);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 15);
            this.label19.TabIndex = 15;
            this.label19.Text = "Address 2:";
            // 
            // lbRolling_addr2
            // 
            this.lbRolling_addr2.AutoSize = false;
            this.lbRolling_addr2.Location = new System.Drawing.Point(95, 180);
            this.lbRolling_addr2.Name = "lbRolling_addr2";
            this.lbRolling_addr2.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_addr2.TabIndex = 16;
            this.lbRolling_addr2.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = false;
            this.label18.Location = new System.Drawing.Point(10, 200);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 15);
            this.label18.TabIndex = 17;
            this.label18.Text = "Value 2:";
            // 
            // lbRolling_value2
            // 
            this.lbRolling_value2.AutoSize = false;
            this.lbRolling_value2.Location = new System.Drawing.Point(95, 200);
            this.lbRolling_value2.Name = "lbRolling_value2";
            this.lbRolling_value2.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_value2.TabIndex = 18;
            this.lbRolling_value2.Text = "";
            // 
            // label22
            // 
            this.label22.AutoSize = false;
            this.label22.Location = new System.Drawing.Point(10, 220);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 15);
            this.label22.TabIndex = 19;
            this.label22.Text = "Value 3:";
            // 
            // lbRolling_value3
            // 
            this.lbRolling_value3.AutoSize = false;
            this.lbRolling_value3.Location = new System.Drawing.Point(95, 220);
            this.lbRolling_value3.Name = "lbRolling_value3";
            this.lbRolling_value3.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_value3.TabIndex = 20;
            this.lbRolling_value3.Text = "";
            // 
            // label23
            // 
            this.label23.AutoSize = false;
            this.label23.Location = new System.Drawing.Point(10, 240);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 15);
            this.label23.TabIndex = 21;
            this.label23.Text = "Value 4:";
            // 
            // lbRolling_value4
            // 
            this.lbRolling_value4.AutoSize = false;
            this.lbRolling_value4.Location = new System.Drawing.Point(95, 240);
            this.lbRolling_value4.Name = "lbRolling_value4";
            this.lbRolling_value4.Size = new System.Drawing.Size(125, 15);
            this.lbRolling_value4.TabIndex = 22;
            this.lbRolling_value4.Text = "";
            // 
            // BtnDevice_Program
            // 
            this.BtnDevice_Program.Location = new System.Drawing.Point(10, 270);
            this.BtnDevice_Program.Name = "BtnDevice_Program";
            this.BtnDevice_Program.Size = new System.Drawing.Size(100, 35);
            this.BtnDevice_Program.TabIndex = 23;
            this.BtnDevice_Program.UseVisualStyleBackColor = true;
            this.BtnDevice_Program.Text = "Device Program";
            this.BtnDevice_Program.Click += new System.EventHandler(this.btnDevice_Program_Click);
            // 
            // BtnDevice_Verify
            // 
            this.BtnDevice_Verify.Location = new System.Drawing.Point(120, 270);
            this.BtnDevice_Verify.Name = "BtnDevice_Verify";
            this.BtnDevice_Verify.Size = new System.Drawing.Size(100, 35);
            this.BtnDevice_Verify.TabIndex = 24;
            this.BtnDevice_Verify.UseVisualStyleBackColor = true;
            this.BtnDevice_Verify.Text = "Device Verify";
            this.BtnDevice_Verify.Click += new System.EventHandler(this.BtnDevice_Verify_Click);
            // 
            // hexTextBox1
            // 
            this.hexTextBox1.Location = new System.Drawing.Point(0, 0);
            this.hexTextBox1.Name = "hexTextBox1";
            this.hexTextBox1.Size = new System.Drawing.Size(400, 420);
            this.hexTextBox1.TabIndex = 0;
            this.hexTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // rtb_status
            // 
            this.rtb_status.Location = new System.Drawing.Point(0, 420);
            this.rtb_status.Name = "rtb_status";
            this.rtb_status.Size = new System.Drawing.Size(400, 150);
            this.rtb_status.TabIndex = 1;
            this.rtb_status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtb_status.ReadOnly = true;
            this.rtb_status.Text = "";
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProgressStatus1,
            this.ProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 598);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1240, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // ProgressStatus1
            // 
            this.ProgressStatus1.Name = "ProgressStatus1";
            this.ProgressStatus1.Size = new System.Drawing.Size(100, 17);
            this.ProgressStatus1.Text = "Ready";
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(1000, 16);
            // 
            // Test_Com
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 620);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Test_Com";
            this.Load += new System.EventHandler(this.Test_Com_Load);
            this.Resize += new System.EventHandler(this.OnResize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
