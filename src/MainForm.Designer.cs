namespace Connect_configurator
{
    public partial class mainForm : System.Windows.Forms.Form
    {
      private void InitializeComponent()
      {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Connect_configurator.mainForm));
        this.radioButtonrequest = new System.Windows.Forms.RadioButton();
        this.radioButtonsend = new System.Windows.Forms.RadioButton();
        this.labelportstatus = new System.Windows.Forms.Label();
        this.labeltvVariablesHeader = new System.Windows.Forms.Label();
        this.tvMainTree = new System.Windows.Forms.TreeView();
        this.tbPassword = new System.Windows.Forms.TextBox();
        this.pictureBox_reload1 = new System.Windows.Forms.PictureBox();
        this.pictureBox_connect1 = new System.Windows.Forms.PictureBox();
        this.portspeedlabel1 = new System.Windows.Forms.Label();
        this.portnamelabel1 = new System.Windows.Forms.Label();
        this.portspeedcbox1 = new System.Windows.Forms.ComboBox();
        this.portnamecbox1 = new System.Windows.Forms.ComboBox();
        this.pbClear = new System.Windows.Forms.PictureBox();
        this.labeltunes = new System.Windows.Forms.Label();
        this.tvVariables = new System.Windows.Forms.TreeView();
        this.labeltvMainTreeHeader = new System.Windows.Forms.Label();
        this.panelupmenu = new System.Windows.Forms.Panel();
        this.pbAP = new System.Windows.Forms.PictureBox();
        this.pbTerminal = new System.Windows.Forms.PictureBox();
        this.pictureBoxbitrek = new System.Windows.Forms.PictureBox();
        this.button1 = new System.Windows.Forms.Button();
        this.pbGetpassport = new System.Windows.Forms.PictureBox();
        this.pbBoot = new System.Windows.Forms.PictureBox();
        this.pbDevremove = new System.Windows.Forms.PictureBox();
        this.pbclearall = new System.Windows.Forms.PictureBox();
        this.pictureBox_open = new System.Windows.Forms.PictureBox();
        this.pictureBox_save = new System.Windows.Forms.PictureBox();
        this.pictureBoxdefault = new System.Windows.Forms.PictureBox();
        this.pbselectall = new System.Windows.Forms.PictureBox();
        this.pictureBox_usb = new System.Windows.Forms.PictureBox();
        this.paneldownmenu = new System.Windows.Forms.Panel();
        this.pictureBox_portstatus = new System.Windows.Forms.PictureBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.pictureBox_pl = new System.Windows.Forms.PictureBox();
        this.pictureBox_ukr = new System.Windows.Forms.PictureBox();
        this.pictureBox_rus = new System.Windows.Forms.PictureBox();
        this.pictureBox_eng = new System.Windows.Forms.PictureBox();
        this.panelmain = new System.Windows.Forms.Panel();
        this.panel2trees = new System.Windows.Forms.Panel();
        this.paneltvVariables = new System.Windows.Forms.Panel();
        this.pbclearsearch1 = new System.Windows.Forms.PictureBox();
        this.tbsearchVar = new System.Windows.Forms.TextBox();
        this.pbsearchVar = new System.Windows.Forms.PictureBox();
        this.pbopenclose1 = new System.Windows.Forms.PictureBox();
        this.paneltvMainTree = new System.Windows.Forms.Panel();
        this.tbsearchMain = new System.Windows.Forms.TextBox();
        this.pbopenclose2 = new System.Windows.Forms.PictureBox();
        this.pbclearsearch2 = new System.Windows.Forms.PictureBox();
        this.pbsearchMain = new System.Windows.Forms.PictureBox();
        this.paneltabControl = new System.Windows.Forms.Panel();
        this.label2 = new System.Windows.Forms.Label();
        this.tbCommandResult = new System.Windows.Forms.TextBox();
        this.pbAccept = new System.Windows.Forms.PictureBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.pbSend = new System.Windows.Forms.PictureBox();
        this.pbRequest = new System.Windows.Forms.PictureBox();
        this.progressBar1 = new System.Windows.Forms.ProgressBar();
        this.tbComResult = new System.Windows.Forms.TextBox();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_reload1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_connect1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbClear)).BeginInit();
        this.panelupmenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbAP)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTerminal)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxbitrek)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbGetpassport)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbBoot)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbDevremove)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbclearall)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_open)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_save)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdefault)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbselectall)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_usb)).BeginInit();
        this.paneldownmenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_portstatus)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ukr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_rus)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_eng)).BeginInit();
        this.panelmain.SuspendLayout();
        this.panel2trees.SuspendLayout();
        this.paneltvVariables.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbclearsearch1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbsearchVar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbopenclose1)).BeginInit();
        this.paneltvMainTree.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbopenclose2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbclearsearch2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbsearchMain)).BeginInit();
        this.paneltabControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbAccept)).BeginInit();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbSend)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbRequest)).BeginInit();
        this.SuspendLayout();
        // 
        // radioButtonrequest
        // 
        this.radioButtonrequest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButtonrequest.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.radioButtonrequest.Cursor = System.Windows.Forms.Cursors.Hand;
        this.radioButtonrequest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.radioButtonrequest.Location = new System.Drawing.Point(558, 25);
        this.radioButtonrequest.Name = "radioButtonrequest";
        this.radioButtonrequest.Size = new System.Drawing.Size(85, 17);
        this.radioButtonrequest.TabIndex = 14;
        this.radioButtonrequest.Text = "Запросить";
        this.radioButtonrequest.UseVisualStyleBackColor = true;
        this.radioButtonrequest.Visible = false;
        // 
        // radioButtonsend
        // 
        this.radioButtonsend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButtonsend.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.radioButtonsend.Checked = true;
        this.radioButtonsend.Cursor = System.Windows.Forms.Cursors.Hand;
        this.radioButtonsend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.radioButtonsend.Location = new System.Drawing.Point(558, 8);
        this.radioButtonsend.Name = "radioButtonsend";
        this.radioButtonsend.Size = new System.Drawing.Size(85, 17);
        this.radioButtonsend.TabIndex = 13;
        this.radioButtonsend.TabStop = true;
        this.radioButtonsend.Text = "Отправить";
        this.radioButtonsend.UseVisualStyleBackColor = true;
        this.radioButtonsend.Visible = false;
        // 
        // labelportstatus
        // 
        this.labelportstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.labelportstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.labelportstatus.Location = new System.Drawing.Point(347, 25);
        this.labelportstatus.Name = "labelportstatus";
        this.labelportstatus.Size = new System.Drawing.Size(196, 23);
        this.labelportstatus.TabIndex = 26;
        this.labelportstatus.Text = "COM-port програматора закрыт";
        this.labelportstatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labeltvVariablesHeader
        // 
        this.labeltvVariablesHeader.AutoSize = true;
        this.labeltvVariablesHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.labeltvVariablesHeader.Location = new System.Drawing.Point(3, 7);
        this.labeltvVariablesHeader.Name = "labeltvVariablesHeader";
        this.labeltvVariablesHeader.Size = new System.Drawing.Size(261, 13);
        this.labeltvVariablesHeader.TabIndex = 30;
        this.labeltvVariablesHeader.Text = "ПЕРЕМЕННЫЕ, ОТПРАВЛЯЕМЫЕ В ШИНУ";
        // 
        // tvMainTree
        // 
        this.tvMainTree.AllowDrop = true;
        this.tvMainTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tvMainTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tvMainTree.CheckBoxes = true;
        this.tvMainTree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.tvMainTree.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.tvMainTree.Location = new System.Drawing.Point(5, 57);
        this.tvMainTree.Name = "tvMainTree";
        this.tvMainTree.Size = new System.Drawing.Size(266, 435);
        this.tvMainTree.TabIndex = 31;
        this.tvMainTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvMainTree_AfterCheck);
        this.tvMainTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMainTree_AfterSelect);
        // 
        // tbPassword
        // 
        this.tbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.tbPassword.Location = new System.Drawing.Point(582, 27);
        this.tbPassword.Name = "tbPassword";
        this.tbPassword.Size = new System.Drawing.Size(100, 20);
        this.tbPassword.TabIndex = 0;
        this.tbPassword.Text = "11111";
        // 
        // pictureBox_reload1
        // 
        this.pictureBox_reload1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.pictureBox_reload1.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox_reload1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_reload1.Image = global::Connect_configurator.Properties.Resources.icon_refresh_32_32_blue;
        this.pictureBox_reload1.Location = new System.Drawing.Point(6, 22);
        this.pictureBox_reload1.Name = "pictureBox_reload1";
        this.pictureBox_reload1.Size = new System.Drawing.Size(32, 33);
        this.pictureBox_reload1.TabIndex = 2;
        this.pictureBox_reload1.TabStop = false;
        this.pictureBox_reload1.Click += new System.EventHandler(this.pictureBox_reload1_Click);
        // 
        // pictureBox_connect1
        // 
        this.pictureBox_connect1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.pictureBox_connect1.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox_connect1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_connect1.Image = global::Connect_configurator.Properties.Resources.icon_connect_32_32_grey;
        this.pictureBox_connect1.Location = new System.Drawing.Point(304, 22);
        this.pictureBox_connect1.Name = "pictureBox_connect1";
        this.pictureBox_connect1.Size = new System.Drawing.Size(32, 33);
        this.pictureBox_connect1.TabIndex = 2;
        this.pictureBox_connect1.TabStop = false;
        this.pictureBox_connect1.Click += new System.EventHandler(this.pictureBox_connect1_Click);
        // 
        // portspeedlabel1
        // 
        this.portspeedlabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.portspeedlabel1.BackColor = System.Drawing.Color.Transparent;
        this.portspeedlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.portspeedlabel1.Location = new System.Drawing.Point(158, 30);
        this.portspeedlabel1.Name = "portspeedlabel1";
        this.portspeedlabel1.Size = new System.Drawing.Size(55, 13);
        this.portspeedlabel1.TabIndex = 1;
        this.portspeedlabel1.Text = "Скорость";
        this.portspeedlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // portnamelabel1
        // 
        this.portnamelabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.portnamelabel1.BackColor = System.Drawing.Color.Transparent;
        this.portnamelabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.portnamelabel1.Location = new System.Drawing.Point(44, 30);
        this.portnamelabel1.Name = "portnamelabel1";
        this.portnamelabel1.Size = new System.Drawing.Size(32, 13);
        this.portnamelabel1.TabIndex = 1;
        this.portnamelabel1.Text = "Порт";
        this.portnamelabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // portspeedcbox1
        // 
        this.portspeedcbox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.portspeedcbox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.portspeedcbox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.portspeedcbox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.portspeedcbox1.FormattingEnabled = true;
        this.portspeedcbox1.Items.AddRange(new object[] {
            "110",
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
        this.portspeedcbox1.Location = new System.Drawing.Point(219, 27);
        this.portspeedcbox1.Name = "portspeedcbox1";
        this.portspeedcbox1.Size = new System.Drawing.Size(70, 21);
        this.portspeedcbox1.TabIndex = 1;
        this.portspeedcbox1.Text = "115200";
        // 
        // portnamecbox1
        // 
        this.portnamecbox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.portnamecbox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.portnamecbox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.portnamecbox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.portnamecbox1.FormattingEnabled = true;
        this.portnamecbox1.Location = new System.Drawing.Point(82, 27);
        this.portnamecbox1.Name = "portnamecbox1";
        this.portnamecbox1.Size = new System.Drawing.Size(70, 21);
        this.portnamecbox1.TabIndex = 0;
        this.portnamecbox1.Text = "COM1";
        // 
        // pbClear
        // 
        this.pbClear.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.pbClear.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbClear.Image = global::Connect_configurator.Properties.Resources.icon_cancel_32_32_blue;
        this.pbClear.Location = new System.Drawing.Point(236, 7);
        this.pbClear.Name = "pbClear";
        this.pbClear.Size = new System.Drawing.Size(32, 32);
        this.pbClear.TabIndex = 36;
        this.pbClear.TabStop = false;
        this.pbClear.Visible = false;
        this.pbClear.Click += new System.EventHandler(this.pbClear_Click);
        // 
        // labeltunes
        // 
        this.labeltunes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.labeltunes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.labeltunes.Location = new System.Drawing.Point(16, 69);
        this.labeltunes.Name = "labeltunes";
        this.labeltunes.Size = new System.Drawing.Size(241, 77);
        this.labeltunes.TabIndex = 0;
        this.labeltunes.Text = "Для изменения настроек параметров необходимо выбрать соответствующий параметр в д" +
            "ереве проекта. ";
        this.labeltunes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // tvVariables
        // 
        this.tvVariables.AllowDrop = true;
        this.tvVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tvVariables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tvVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.tvVariables.Location = new System.Drawing.Point(5, 57);
        this.tvVariables.Name = "tvVariables";
        this.tvVariables.Size = new System.Drawing.Size(267, 435);
        this.tvVariables.TabIndex = 33;
        this.tvVariables.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvVariables_AfterSelect);
        // 
        // labeltvMainTreeHeader
        // 
        this.labeltvMainTreeHeader.AutoSize = true;
        this.labeltvMainTreeHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.labeltvMainTreeHeader.Location = new System.Drawing.Point(3, 7);
        this.labeltvMainTreeHeader.Name = "labeltvMainTreeHeader";
        this.labeltvMainTreeHeader.Size = new System.Drawing.Size(228, 13);
        this.labeltvMainTreeHeader.TabIndex = 30;
        this.labeltvMainTreeHeader.Text = "УСТРОЙСТВА В СИСТЕМЕ CONNECT";
        // 
        // panelupmenu
        // 
        this.panelupmenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.panelupmenu.Controls.Add(this.pbAP);
        this.panelupmenu.Controls.Add(this.pbTerminal);
        this.panelupmenu.Controls.Add(this.pictureBoxbitrek);
        this.panelupmenu.Controls.Add(this.button1);
        this.panelupmenu.Controls.Add(this.pbGetpassport);
        this.panelupmenu.Controls.Add(this.pbBoot);
        this.panelupmenu.Controls.Add(this.pbDevremove);
        this.panelupmenu.Controls.Add(this.pbclearall);
        this.panelupmenu.Controls.Add(this.pictureBox_open);
        this.panelupmenu.Controls.Add(this.pictureBox_save);
        this.panelupmenu.Controls.Add(this.pictureBoxdefault);
        this.panelupmenu.Controls.Add(this.pbselectall);
        this.panelupmenu.Controls.Add(this.pictureBox_usb);
        this.panelupmenu.Controls.Add(this.radioButtonsend);
        this.panelupmenu.Controls.Add(this.radioButtonrequest);
        this.panelupmenu.Location = new System.Drawing.Point(1, 2);
        this.panelupmenu.Name = "panelupmenu";
        this.panelupmenu.Size = new System.Drawing.Size(831, 51);
        this.panelupmenu.TabIndex = 34;
        // 
        // pbAP
        // 
        this.pbAP.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbAP.Location = new System.Drawing.Point(120, 8);
        this.pbAP.Name = "pbAP";
        this.pbAP.Size = new System.Drawing.Size(32, 32);
        this.pbAP.TabIndex = 26;
        this.pbAP.TabStop = false;
        this.pbAP.Click += new System.EventHandler(this.pbAP_Click);
        // 
        // pbTerminal
        // 
        this.pbTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbTerminal.Location = new System.Drawing.Point(348, 8);
        this.pbTerminal.Name = "pbTerminal";
        this.pbTerminal.Size = new System.Drawing.Size(32, 32);
        this.pbTerminal.TabIndex = 25;
        this.pbTerminal.TabStop = false;
        this.pbTerminal.Click += new System.EventHandler(this.pbTerminal_Click);
        // 
        // pictureBoxbitrek
        // 
        this.pictureBoxbitrek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBoxbitrek.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBoxbitrek.Enabled = false;
        this.pictureBoxbitrek.Location = new System.Drawing.Point(688, 4);
        this.pictureBoxbitrek.Name = "pictureBoxbitrek";
        this.pictureBoxbitrek.Size = new System.Drawing.Size(139, 43);
        this.pictureBoxbitrek.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBoxbitrek.TabIndex = 21;
        this.pictureBoxbitrek.TabStop = false;
        this.pictureBoxbitrek.Visible = false;
        this.pictureBoxbitrek.Click += new System.EventHandler(this.pictureBoxbitrek_Click_1);
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(499, 8);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(49, 23);
        this.button1.TabIndex = 22;
        this.button1.Text = "test";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Visible = false;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // pbGetpassport
        // 
        this.pbGetpassport.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbGetpassport.Enabled = false;
        this.pbGetpassport.Image = global::Connect_configurator.Properties.Resources.icon_eye_32_32_blue;
        this.pbGetpassport.Location = new System.Drawing.Point(82, 8);
        this.pbGetpassport.Name = "pbGetpassport";
        this.pbGetpassport.Size = new System.Drawing.Size(32, 32);
        this.pbGetpassport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbGetpassport.TabIndex = 20;
        this.pbGetpassport.TabStop = false;
        this.pbGetpassport.Click += new System.EventHandler(this.pbGetpassport_Click);
        // 
        // pbBoot
        // 
        this.pbBoot.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbBoot.Enabled = false;
        this.pbBoot.Image = global::Connect_configurator.Properties.Resources.icon_firmware_32_32_blue;
        this.pbBoot.Location = new System.Drawing.Point(310, 8);
        this.pbBoot.Name = "pbBoot";
        this.pbBoot.Size = new System.Drawing.Size(32, 32);
        this.pbBoot.TabIndex = 20;
        this.pbBoot.TabStop = false;
        this.pbBoot.Click += new System.EventHandler(this.pbBoot_Click);
        // 
        // pbDevremove
        // 
        this.pbDevremove.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbDevremove.Image = global::Connect_configurator.Properties.Resources.icon_minus_32_32_blue;
        this.pbDevremove.Location = new System.Drawing.Point(272, 8);
        this.pbDevremove.Name = "pbDevremove";
        this.pbDevremove.Size = new System.Drawing.Size(32, 32);
        this.pbDevremove.TabIndex = 20;
        this.pbDevremove.TabStop = false;
        this.pbDevremove.Click += new System.EventHandler(this.pbDevremove_Click);
        // 
        // pbclearall
        // 
        this.pbclearall.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbclearall.Image = global::Connect_configurator.Properties.Resources.icon_cancel_32_32_blue;
        this.pbclearall.Location = new System.Drawing.Point(234, 8);
        this.pbclearall.Name = "pbclearall";
        this.pbclearall.Size = new System.Drawing.Size(32, 32);
        this.pbclearall.TabIndex = 20;
        this.pbclearall.TabStop = false;
        this.pbclearall.Click += new System.EventHandler(this.pbclearall_Click);
        // 
        // pictureBox_open
        // 
        this.pictureBox_open.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_open.Image = global::Connect_configurator.Properties.Resources.icon_open_32_32_blue;
        this.pictureBox_open.InitialImage = null;
        this.pictureBox_open.Location = new System.Drawing.Point(6, 8);
        this.pictureBox_open.Name = "pictureBox_open";
        this.pictureBox_open.Size = new System.Drawing.Size(32, 32);
        this.pictureBox_open.TabIndex = 19;
        this.pictureBox_open.TabStop = false;
        this.pictureBox_open.Click += new System.EventHandler(this.pictureBox_open_Click);
        // 
        // pictureBox_save
        // 
        this.pictureBox_save.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_save.Image = global::Connect_configurator.Properties.Resources.icon_save_32_32_blue;
        this.pictureBox_save.Location = new System.Drawing.Point(44, 8);
        this.pictureBox_save.Name = "pictureBox_save";
        this.pictureBox_save.Size = new System.Drawing.Size(32, 32);
        this.pictureBox_save.TabIndex = 18;
        this.pictureBox_save.TabStop = false;
        this.pictureBox_save.Click += new System.EventHandler(this.pictureBox_save_Click);
        // 
        // pictureBoxdefault
        // 
        this.pictureBoxdefault.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBoxdefault.Image = global::Connect_configurator.Properties.Resources.icon_restore_32_32_blue;
        this.pictureBoxdefault.Location = new System.Drawing.Point(158, 8);
        this.pictureBoxdefault.Name = "pictureBoxdefault";
        this.pictureBoxdefault.Size = new System.Drawing.Size(32, 32);
        this.pictureBoxdefault.TabIndex = 17;
        this.pictureBoxdefault.TabStop = false;
        this.pictureBoxdefault.Click += new System.EventHandler(this.pictureBoxdefault_Click);
        // 
        // pbselectall
        // 
        this.pbselectall.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbselectall.Image = global::Connect_configurator.Properties.Resources.icon_accept_32_32_blue;
        this.pbselectall.Location = new System.Drawing.Point(196, 8);
        this.pbselectall.Name = "pbselectall";
        this.pbselectall.Size = new System.Drawing.Size(32, 32);
        this.pbselectall.TabIndex = 16;
        this.pbselectall.TabStop = false;
        this.pbselectall.Click += new System.EventHandler(this.pbselectall_Click);
        // 
        // pictureBox_usb
        // 
        this.pictureBox_usb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox_usb.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_usb.Image = global::Connect_configurator.Properties.Resources.icon_USB_32_32_grey;
        this.pictureBox_usb.Location = new System.Drawing.Point(650, 8);
        this.pictureBox_usb.Name = "pictureBox_usb";
        this.pictureBox_usb.Size = new System.Drawing.Size(32, 32);
        this.pictureBox_usb.TabIndex = 15;
        this.pictureBox_usb.TabStop = false;
        this.pictureBox_usb.Visible = false;
        // 
        // paneldownmenu
        // 
        this.paneldownmenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.paneldownmenu.Controls.Add(this.pictureBox_portstatus);
        this.paneldownmenu.Controls.Add(this.tbPassword);
        this.paneldownmenu.Controls.Add(this.label3);
        this.paneldownmenu.Controls.Add(this.pictureBox_connect1);
        this.paneldownmenu.Controls.Add(this.pictureBox_reload1);
        this.paneldownmenu.Controls.Add(this.portspeedcbox1);
        this.paneldownmenu.Controls.Add(this.labelportstatus);
        this.paneldownmenu.Controls.Add(this.portspeedlabel1);
        this.paneldownmenu.Controls.Add(this.label1);
        this.paneldownmenu.Controls.Add(this.portnamelabel1);
        this.paneldownmenu.Controls.Add(this.portnamecbox1);
        this.paneldownmenu.Controls.Add(this.pictureBox_pl);
        this.paneldownmenu.Controls.Add(this.pictureBox_ukr);
        this.paneldownmenu.Controls.Add(this.pictureBox_rus);
        this.paneldownmenu.Controls.Add(this.pictureBox_eng);
        this.paneldownmenu.Location = new System.Drawing.Point(1, 556);
        this.paneldownmenu.Name = "paneldownmenu";
        this.paneldownmenu.Size = new System.Drawing.Size(831, 58);
        this.paneldownmenu.TabIndex = 35;
        // 
        // pictureBox_portstatus
        // 
        this.pictureBox_portstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.pictureBox_portstatus.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox_portstatus.Location = new System.Drawing.Point(547, 25);
        this.pictureBox_portstatus.Name = "pictureBox_portstatus";
        this.pictureBox_portstatus.Size = new System.Drawing.Size(22, 22);
        this.pictureBox_portstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_portstatus.TabIndex = 27;
        this.pictureBox_portstatus.TabStop = false;
        // 
        // label3
        // 
        this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label3.Location = new System.Drawing.Point(579, 1);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(129, 23);
        this.label3.TabIndex = 29;
        this.label3.Text = "Пароль доступа";
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label1.Location = new System.Drawing.Point(3, 2);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(475, 17);
        this.label1.TabIndex = 28;
        this.label1.Text = "Настройка COM-порта для подключения програматора";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pictureBox_pl
        // 
        this.pictureBox_pl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox_pl.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_pl.Location = new System.Drawing.Point(799, 21);
        this.pictureBox_pl.Name = "pictureBox_pl";
        this.pictureBox_pl.Size = new System.Drawing.Size(22, 22);
        this.pictureBox_pl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pictureBox_pl.TabIndex = 28;
        this.pictureBox_pl.TabStop = false;
        this.pictureBox_pl.Click += new System.EventHandler(this.pictureBox_pl_Click);
        // 
        // pictureBox_ukr
        // 
        this.pictureBox_ukr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox_ukr.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_ukr.Location = new System.Drawing.Point(714, 21);
        this.pictureBox_ukr.Name = "pictureBox_ukr";
        this.pictureBox_ukr.Size = new System.Drawing.Size(22, 22);
        this.pictureBox_ukr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pictureBox_ukr.TabIndex = 24;
        this.pictureBox_ukr.TabStop = false;
        this.pictureBox_ukr.Click += new System.EventHandler(this.pictureBox_ukr_Click);
        // 
        // pictureBox_rus
        // 
        this.pictureBox_rus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox_rus.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_rus.Location = new System.Drawing.Point(742, 21);
        this.pictureBox_rus.Name = "pictureBox_rus";
        this.pictureBox_rus.Size = new System.Drawing.Size(22, 22);
        this.pictureBox_rus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pictureBox_rus.TabIndex = 23;
        this.pictureBox_rus.TabStop = false;
        this.pictureBox_rus.Click += new System.EventHandler(this.pictureBox_rus_Click);
        // 
        // pictureBox_eng
        // 
        this.pictureBox_eng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox_eng.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_eng.Location = new System.Drawing.Point(771, 21);
        this.pictureBox_eng.Name = "pictureBox_eng";
        this.pictureBox_eng.Size = new System.Drawing.Size(22, 22);
        this.pictureBox_eng.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pictureBox_eng.TabIndex = 22;
        this.pictureBox_eng.TabStop = false;
        this.pictureBox_eng.Click += new System.EventHandler(this.pictureBox_eng_Click);
        // 
        // panelmain
        // 
        this.panelmain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.panelmain.Controls.Add(this.panel2trees);
        this.panelmain.Controls.Add(this.paneltabControl);
        this.panelmain.Location = new System.Drawing.Point(0, 55);
        this.panelmain.Name = "panelmain";
        this.panelmain.Size = new System.Drawing.Size(831, 498);
        this.panelmain.TabIndex = 36;
        // 
        // panel2trees
        // 
        this.panel2trees.Controls.Add(this.paneltvVariables);
        this.panel2trees.Controls.Add(this.paneltvMainTree);
        this.panel2trees.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel2trees.Location = new System.Drawing.Point(0, 0);
        this.panel2trees.Name = "panel2trees";
        this.panel2trees.Size = new System.Drawing.Size(554, 498);
        this.panel2trees.TabIndex = 35;
        // 
        // paneltvVariables
        // 
        this.paneltvVariables.AllowDrop = true;
        this.paneltvVariables.Controls.Add(this.pbclearsearch1);
        this.paneltvVariables.Controls.Add(this.tbsearchVar);
        this.paneltvVariables.Controls.Add(this.pbsearchVar);
        this.paneltvVariables.Controls.Add(this.pbopenclose1);
        this.paneltvVariables.Controls.Add(this.labeltvVariablesHeader);
        this.paneltvVariables.Controls.Add(this.tvVariables);
        this.paneltvVariables.Location = new System.Drawing.Point(0, 0);
        this.paneltvVariables.Name = "paneltvVariables";
        this.paneltvVariables.Size = new System.Drawing.Size(277, 498);
        this.paneltvVariables.TabIndex = 34;
        // 
        // pbclearsearch1
        // 
        this.pbclearsearch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pbclearsearch1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbclearsearch1.Image = global::Connect_configurator.Properties.Resources.icon_cancel_32_32_blue;
        this.pbclearsearch1.Location = new System.Drawing.Point(179, 29);
        this.pbclearsearch1.Name = "pbclearsearch1";
        this.pbclearsearch1.Size = new System.Drawing.Size(22, 22);
        this.pbclearsearch1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbclearsearch1.TabIndex = 38;
        this.pbclearsearch1.TabStop = false;
        this.pbclearsearch1.Click += new System.EventHandler(this.pbclearsearch1_Click);
        // 
        // tbsearchVar
        // 
        this.tbsearchVar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tbsearchVar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbsearchVar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.tbsearchVar.Location = new System.Drawing.Point(5, 31);
        this.tbsearchVar.Name = "tbsearchVar";
        this.tbsearchVar.Size = new System.Drawing.Size(140, 20);
        this.tbsearchVar.TabIndex = 37;
        // 
        // pbsearchVar
        // 
        this.pbsearchVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pbsearchVar.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbsearchVar.Image = global::Connect_configurator.Properties.Resources.icon_SEARCH_22_22_blue;
        this.pbsearchVar.Location = new System.Drawing.Point(151, 29);
        this.pbsearchVar.Name = "pbsearchVar";
        this.pbsearchVar.Size = new System.Drawing.Size(22, 22);
        this.pbsearchVar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbsearchVar.TabIndex = 36;
        this.pbsearchVar.TabStop = false;
        this.pbsearchVar.Click += new System.EventHandler(this.pbsearchVar_Click);
        // 
        // pbopenclose1
        // 
        this.pbopenclose1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pbopenclose1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbopenclose1.Image = global::Connect_configurator.Properties.Resources.icon_TREE_22_22_blue;
        this.pbopenclose1.Location = new System.Drawing.Point(249, 29);
        this.pbopenclose1.Name = "pbopenclose1";
        this.pbopenclose1.Size = new System.Drawing.Size(22, 22);
        this.pbopenclose1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbopenclose1.TabIndex = 34;
        this.pbopenclose1.TabStop = false;
        this.pbopenclose1.Click += new System.EventHandler(this.pbopenclose1_Click);
        // 
        // paneltvMainTree
        // 
        this.paneltvMainTree.Controls.Add(this.tbsearchMain);
        this.paneltvMainTree.Controls.Add(this.pbopenclose2);
        this.paneltvMainTree.Controls.Add(this.labeltvMainTreeHeader);
        this.paneltvMainTree.Controls.Add(this.pbclearsearch2);
        this.paneltvMainTree.Controls.Add(this.tvMainTree);
        this.paneltvMainTree.Controls.Add(this.pbsearchMain);
        this.paneltvMainTree.Location = new System.Drawing.Point(277, 0);
        this.paneltvMainTree.Name = "paneltvMainTree";
        this.paneltvMainTree.Size = new System.Drawing.Size(277, 498);
        this.paneltvMainTree.TabIndex = 34;
        // 
        // tbsearchMain
        // 
        this.tbsearchMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tbsearchMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbsearchMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.tbsearchMain.Location = new System.Drawing.Point(5, 31);
        this.tbsearchMain.Name = "tbsearchMain";
        this.tbsearchMain.Size = new System.Drawing.Size(140, 20);
        this.tbsearchMain.TabIndex = 35;
        // 
        // pbopenclose2
        // 
        this.pbopenclose2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pbopenclose2.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbopenclose2.Image = global::Connect_configurator.Properties.Resources.icon_TREE_22_22_blue;
        this.pbopenclose2.Location = new System.Drawing.Point(249, 29);
        this.pbopenclose2.Name = "pbopenclose2";
        this.pbopenclose2.Size = new System.Drawing.Size(22, 22);
        this.pbopenclose2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbopenclose2.TabIndex = 34;
        this.pbopenclose2.TabStop = false;
        this.pbopenclose2.Click += new System.EventHandler(this.pbopenclose2_Click);
        // 
        // pbclearsearch2
        // 
        this.pbclearsearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pbclearsearch2.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbclearsearch2.Image = global::Connect_configurator.Properties.Resources.icon_cancel_32_32_blue;
        this.pbclearsearch2.Location = new System.Drawing.Point(180, 29);
        this.pbclearsearch2.Name = "pbclearsearch2";
        this.pbclearsearch2.Size = new System.Drawing.Size(22, 22);
        this.pbclearsearch2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbclearsearch2.TabIndex = 34;
        this.pbclearsearch2.TabStop = false;
        this.pbclearsearch2.Click += new System.EventHandler(this.pbclear2_Click);
        // 
        // pbsearchMain
        // 
        this.pbsearchMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pbsearchMain.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbsearchMain.Image = global::Connect_configurator.Properties.Resources.icon_SEARCH_22_22_blue;
        this.pbsearchMain.Location = new System.Drawing.Point(152, 29);
        this.pbsearchMain.Name = "pbsearchMain";
        this.pbsearchMain.Size = new System.Drawing.Size(22, 22);
        this.pbsearchMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbsearchMain.TabIndex = 34;
        this.pbsearchMain.TabStop = false;
        this.pbsearchMain.Click += new System.EventHandler(this.pbsearchMain_Click);
        // 
        // paneltabControl
        // 
        this.paneltabControl.Controls.Add(this.label2);
        this.paneltabControl.Controls.Add(this.tbCommandResult);
        this.paneltabControl.Controls.Add(this.pbAccept);
        this.paneltabControl.Controls.Add(this.panel1);
        this.paneltabControl.Controls.Add(this.pbClear);
        this.paneltabControl.Controls.Add(this.progressBar1);
        this.paneltabControl.Controls.Add(this.tbComResult);
        this.paneltabControl.Controls.Add(this.labeltunes);
        this.paneltabControl.Dock = System.Windows.Forms.DockStyle.Right;
        this.paneltabControl.Location = new System.Drawing.Point(554, 0);
        this.paneltabControl.Name = "paneltabControl";
        this.paneltabControl.Size = new System.Drawing.Size(277, 498);
        this.paneltabControl.TabIndex = 34;
        // 
        // label2
        // 
        this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label2.Location = new System.Drawing.Point(6, 327);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(241, 21);
        this.label2.TabIndex = 40;
        this.label2.Text = "Результат выполнения команды:";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label2.Visible = false;
        // 
        // tbCommandResult
        // 
        this.tbCommandResult.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tbCommandResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbCommandResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.tbCommandResult.Location = new System.Drawing.Point(6, 351);
        this.tbCommandResult.Multiline = true;
        this.tbCommandResult.Name = "tbCommandResult";
        this.tbCommandResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbCommandResult.Size = new System.Drawing.Size(262, 98);
        this.tbCommandResult.TabIndex = 39;
        this.tbCommandResult.Visible = false;
        // 
        // pbAccept
        // 
        this.pbAccept.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbAccept.Enabled = false;
        this.pbAccept.Location = new System.Drawing.Point(239, 402);
        this.pbAccept.Name = "pbAccept";
        this.pbAccept.Size = new System.Drawing.Size(32, 32);
        this.pbAccept.TabIndex = 27;
        this.pbAccept.TabStop = false;
        this.pbAccept.Visible = false;
        this.pbAccept.Click += new System.EventHandler(this.pbAccept_Click);
        // 
        // panel1
        // 
        this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.panel1.Controls.Add(this.pbSend);
        this.panel1.Controls.Add(this.pbRequest);
        this.panel1.Location = new System.Drawing.Point(156, 455);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(118, 40);
        this.panel1.TabIndex = 38;
        // 
        // pbSend
        // 
        this.pbSend.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbSend.Location = new System.Drawing.Point(83, 5);
        this.pbSend.Name = "pbSend";
        this.pbSend.Size = new System.Drawing.Size(32, 32);
        this.pbSend.TabIndex = 26;
        this.pbSend.TabStop = false;
        this.pbSend.Click += new System.EventHandler(this.pbSend_Click);
        // 
        // pbRequest
        // 
        this.pbRequest.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbRequest.Location = new System.Drawing.Point(45, 5);
        this.pbRequest.Name = "pbRequest";
        this.pbRequest.Size = new System.Drawing.Size(32, 32);
        this.pbRequest.TabIndex = 25;
        this.pbRequest.TabStop = false;
        this.pbRequest.Click += new System.EventHandler(this.pbRequest_Click);
        // 
        // progressBar1
        // 
        this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.progressBar1.Location = new System.Drawing.Point(5, 460);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new System.Drawing.Size(145, 32);
        this.progressBar1.TabIndex = 30;
        // 
        // tbComResult
        // 
        this.tbComResult.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tbComResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbComResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.tbComResult.Location = new System.Drawing.Point(29, 149);
        this.tbComResult.Multiline = true;
        this.tbComResult.Name = "tbComResult";
        this.tbComResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbComResult.Size = new System.Drawing.Size(215, 59);
        this.tbComResult.TabIndex = 1;
        this.tbComResult.Visible = false;
        this.tbComResult.TextChanged += new System.EventHandler(this.TbComResult_TextChanged);
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "swicon3(1).ico");
        this.imageList1.Images.SetKeyName(1, "connect_commands.jpg");
        this.imageList1.Images.SetKeyName(2, "connect_description.jpg");
        this.imageList1.Images.SetKeyName(3, "connect_group.jpg");
        this.imageList1.Images.SetKeyName(4, "connect_param.jpg");
        this.imageList1.Images.SetKeyName(5, "connect_sensors.jpg");
        this.imageList1.Images.SetKeyName(6, "connect_tunes.jpg");
        this.imageList1.Images.SetKeyName(7, "connect_variables.jpg");
        // 
        // mainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(845, 618);
        this.Controls.Add(this.panelmain);
        this.Controls.Add(this.paneldownmenu);
        this.Controls.Add(this.panelupmenu);
        this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(76)))), ((int)(((byte)(144)))));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MinimumSize = new System.Drawing.Size(853, 584);
        this.Name = "mainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "CONNECT Configurator | Version 2.14.7";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
        this.Load += new System.EventHandler(this.mainForm_Load);
        this.Resize += new System.EventHandler(this.Form1_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_reload1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_connect1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbClear)).EndInit();
        this.panelupmenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbAP)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTerminal)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxbitrek)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbGetpassport)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbBoot)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbDevremove)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbclearall)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_open)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_save)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdefault)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbselectall)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_usb)).EndInit();
        this.paneldownmenu.ResumeLayout(false);
        this.paneldownmenu.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_portstatus)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ukr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_rus)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_eng)).EndInit();
        this.panelmain.ResumeLayout(false);
        this.panel2trees.ResumeLayout(false);
        this.paneltvVariables.ResumeLayout(false);
        this.paneltvVariables.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbclearsearch1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbsearchVar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbopenclose1)).EndInit();
        this.paneltvMainTree.ResumeLayout(false);
        this.paneltvMainTree.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbopenclose2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbclearsearch2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbsearchMain)).EndInit();
        this.paneltabControl.ResumeLayout(false);
        this.paneltabControl.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbAccept)).EndInit();
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbSend)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbRequest)).EndInit();
        this.ResumeLayout(false);
      }
    }
}
