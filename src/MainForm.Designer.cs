namespace PRINOLIA
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbxCom;
        private System.Windows.Forms.Label labelConnectLight;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label labelCom;
        private System.Windows.Forms.ComboBox cbxComName;
        private System.Windows.Forms.GroupBox gbxM1Config;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tspLabelStatus;
        private System.Windows.Forms.ToolStripStatusLabel tspInfo;
        private System.Windows.Forms.TextBox tbxM2Timeout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxM1Timeout;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbxM1Parity;
        private System.Windows.Forms.ComboBox cbxM1Stop;
        private System.Windows.Forms.ComboBox cbxM1Band;
        private System.Windows.Forms.GroupBox gbxM2config;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxM2Parity;
        private System.Windows.Forms.ComboBox cbxM2Stop;
        private System.Windows.Forms.ComboBox cbxM2Band;
        private System.Windows.Forms.GroupBox gbxS1Config;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbxS1Parity;
        private System.Windows.Forms.ComboBox cbxS1Stop;
        private System.Windows.Forms.ComboBox cbxS1Band;
        private System.Windows.Forms.ToolStripStatusLabel labelSpring;
        private System.Windows.Forms.Button btnReadVersion;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbxM1Length;
        private System.Windows.Forms.ComboBox cbxM2Length;
        private System.Windows.Forms.ComboBox cbxS1Length;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.gbxCom = new System.Windows.Forms.GroupBox();
            this.labelConnectLight = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.labelCom = new System.Windows.Forms.Label();
            this.cbxComName = new System.Windows.Forms.ComboBox();
            this.gbxM1Config = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxM1Parity = new System.Windows.Forms.ComboBox();
            this.cbxM1Length = new System.Windows.Forms.ComboBox();
            this.cbxM1Stop = new System.Windows.Forms.ComboBox();
            this.cbxM1Band = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxM2Timeout = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxM1Timeout = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tspLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbxM2config = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxM2Length = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxM2Parity = new System.Windows.Forms.ComboBox();
            this.cbxM2Stop = new System.Windows.Forms.ComboBox();
            this.cbxM2Band = new System.Windows.Forms.ComboBox();
            this.gbxS1Config = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbxS1Parity = new System.Windows.Forms.ComboBox();
            this.cbxS1Length = new System.Windows.Forms.ComboBox();
            this.cbxS1Stop = new System.Windows.Forms.ComboBox();
            this.cbxS1Band = new System.Windows.Forms.ComboBox();
            this.btnReadVersion = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.gbxCom.SuspendLayout();
            this.gbxM1Config.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbxM2config.SuspendLayout();
            this.gbxS1Config.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCom
            // 
            this.gbxCom.Controls.Add(this.labelConnectLight);
            this.gbxCom.Controls.Add(this.btnConnect);
            this.gbxCom.Controls.Add(this.labelCom);
            this.gbxCom.Controls.Add(this.cbxComName);
            this.gbxCom.Location = new System.Drawing.Point(29, 105);
            this.gbxCom.Name = "gbxCom";
            this.gbxCom.Size = new System.Drawing.Size(609, 72);
            this.gbxCom.TabIndex = 5;
            this.gbxCom.TabStop = false;
            this.gbxCom.Text = "Connection Configuration";
            // 
            // labelConnectLight
            // 
            this.labelConnectLight.AutoSize = true;
            this.labelConnectLight.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelConnectLight.ForeColor = System.Drawing.Color.Red;
            this.labelConnectLight.Location = new System.Drawing.Point(514, 22);
            this.labelConnectLight.Name = "labelConnectLight";
            this.labelConnectLight.Size = new System.Drawing.Size(42, 29);
            this.labelConnectLight.TabIndex = 9;
            this.labelConnectLight.Text = "●";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(372, 22);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(108, 28);
            this.btnConnect.TabIndex = 8;
            this.btnConnect.Text = "Connect Device";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // labelCom
            // 
            this.labelCom.AutoSize = true;
            this.labelCom.Location = new System.Drawing.Point(19, 32);
            this.labelCom.Name = "labelCom";
            this.labelCom.Size = new System.Drawing.Size(53, 12);
            this.labelCom.TabIndex = 4;
            this.labelCom.Text = "COM Port";
            // 
            // cbxComName
            // 
            this.cbxComName.FormattingEnabled = true;
            this.cbxComName.Location = new System.Drawing.Point(75, 27);
            this.cbxComName.Name = "cbxComName";
            this.cbxComName.Size = new System.Drawing.Size(88, 20);
            this.cbxComName.TabIndex = 0;
            this.cbxComName.DropDown += new System.EventHandler(this.cbxComName_DropDown);
            // 
            // gbxM1Config
            // 
            this.gbxM1Config.Controls.Add(this.label4);
            this.gbxM1Config.Controls.Add(this.label5);
            this.gbxM1Config.Controls.Add(this.label6);
            this.gbxM1Config.Controls.Add(this.label17);
            this.gbxM1Config.Controls.Add(this.cbxM1Parity);
            this.gbxM1Config.Controls.Add(this.cbxM1Length);
            this.gbxM1Config.Controls.Add(this.cbxM1Stop);
            this.gbxM1Config.Controls.Add(this.cbxM1Band);
            this.gbxM1Config.Location = new System.Drawing.Point(29, 199);
            this.gbxM1Config.Name = "gbxM1Config";
            this.gbxM1Config.Size = new System.Drawing.Size(180, 143);
            this.gbxM1Config.TabIndex = 6;
            this.gbxM1Config.TabStop = false;
            this.gbxM1Config.Text = "M1 Port Configuration";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "Stop Bits";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "Parity";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "Baud Rate";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 28;
            this.label17.Text = "Data Bits";
            // 
            // cbxM1Parity
            // 
            this.cbxM1Parity.FormattingEnabled = true;
            this.cbxM1Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxM1Parity.Location = new System.Drawing.Point(81, 83);
            this.cbxM1Parity.Name = "cbxM1Parity";
            this.cbxM1Parity.Size = new System.Drawing.Size(88, 20);
            this.cbxM1Parity.TabIndex = 9;
            // 
            // cbxM1Length
            // 
            this.cbxM1Length.FormattingEnabled = true;
            this.cbxM1Length.Items.AddRange(new object[] {
            "7 Bits",
            "8 Bits"});
            this.cbxM1Length.Location = new System.Drawing.Point(81, 55);
            this.cbxM1Length.Name = "cbxM1Length";
            this.cbxM1Length.Size = new System.Drawing.Size(88, 20);
            this.cbxM1Length.TabIndex = 25;
            // 
            // cbxM1Stop
            // 
            this.cbxM1Stop.FormattingEnabled = true;
            this.cbxM1Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxM1Stop.Location = new System.Drawing.Point(81, 110);
            this.cbxM1Stop.Name = "cbxM1Stop";
            this.cbxM1Stop.Size = new System.Drawing.Size(88, 20);
            this.cbxM1Stop.TabIndex = 10;
            // 
            // cbxM1Band
            // 
            this.cbxM1Band.FormattingEnabled = true;
            this.cbxM1Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxM1Band.Location = new System.Drawing.Point(81, 25);
            this.cbxM1Band.Name = "cbxM1Band";
            this.cbxM1Band.Size = new System.Drawing.Size(88, 20);
            this.cbxM1Band.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.tbxM2Timeout);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.tbxM1Timeout);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(29, 360);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(609, 101);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Timeout Configuration";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(265, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "ms(0-50000)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(265, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "ms(0-50000)";
            // 
            // tbxM2Timeout
            // 
            this.tbxM2Timeout.Location = new System.Drawing.Point(184, 65);
            this.tbxM2Timeout.MaxLength = 5;
            this.tbxM2Timeout.Name = "tbxM2Timeout";
            this.tbxM2Timeout.Size = new System.Drawing.Size(75, 21);
            this.tbxM2Timeout.TabIndex = 17;
            this.tbxM2Timeout.Text = "1";
            this.tbxM2Timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxTimeout_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "M2 Slave Response Timeout";
            // 
            // tbxM1Timeout
            // 
            this.tbxM1Timeout.Location = new System.Drawing.Point(184, 33);
            this.tbxM1Timeout.MaxLength = 5;
            this.tbxM1Timeout.Name = "tbxM1Timeout";
            this.tbxM1Timeout.Size = new System.Drawing.Size(75, 21);
            this.tbxM1Timeout.TabIndex = 15;
            this.tbxM1Timeout.Text = "1";
            this.tbxM1Timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxTimeout_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(19, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(155, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "M1 Slave Response Timeout";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(29, 476);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(120, 28);
            this.btnRead.TabIndex = 10;
            this.btnRead.Text = "Read Parameters";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(189, 476);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(120, 28);
            this.btnWrite.TabIndex = 11;
            this.btnWrite.Text = "Write Parameters";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspLabelStatus,
            this.tspInfo,
            this.labelSpring});
            this.statusStrip1.Location = new System.Drawing.Point(0, 537);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 24);
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tspLabelStatus
            // 
            this.tspLabelStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspLabelStatus.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F, System.Drawing.FontStyle.Bold);
            this.tspLabelStatus.Name = "tspLabelStatus";
            this.tspLabelStatus.Size = new System.Drawing.Size(57, 19);
            this.tspLabelStatus.Text = "Status:";
            // 
            // tspInfo
            // 
            this.tspInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tspInfo.Name = "tspInfo";
            this.tspInfo.Size = new System.Drawing.Size(89, 19);
            this.tspInfo.Text = "No Operation";
            // 
            // labelSpring
            // 
            this.labelSpring.Name = "labelSpring";
            this.labelSpring.Size = new System.Drawing.Size(523, 19);
            this.labelSpring.Spring = true;
            // 
            // gbxM2config
            // 
            this.gbxM2config.Controls.Add(this.label15);
            this.gbxM2config.Controls.Add(this.label7);
            this.gbxM2config.Controls.Add(this.label8);
            this.gbxM2config.Controls.Add(this.cbxM2Length);
            this.gbxM2config.Controls.Add(this.label9);
            this.gbxM2config.Controls.Add(this.cbxM2Parity);
            this.gbxM2config.Controls.Add(this.cbxM2Stop);
            this.gbxM2config.Controls.Add(this.cbxM2Band);
            this.gbxM2config.Location = new System.Drawing.Point(246, 199);
            this.gbxM2config.Name = "gbxM2config";
            this.gbxM2config.Size = new System.Drawing.Size(180, 143);
            this.gbxM2config.TabIndex = 18;
            this.gbxM2config.TabStop = false;
            this.gbxM2config.Text = "M2 Port Configuration";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 58);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "Data Bits";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "Stop Bits";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "Parity";
            // 
            // cbxM2Length
            // 
            this.cbxM2Length.FormattingEnabled = true;
            this.cbxM2Length.Items.AddRange(new object[] {
            "7 Bits",
            "8 Bits"});
            this.cbxM2Length.Location = new System.Drawing.Point(82, 56);
            this.cbxM2Length.Name = "cbxM2Length";
            this.cbxM2Length.Size = new System.Drawing.Size(88, 20);
            this.cbxM2Length.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "Baud Rate";
            // 
            // cbxM2Parity
            // 
            this.cbxM2Parity.FormattingEnabled = true;
            this.cbxM2Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxM2Parity.Location = new System.Drawing.Point(82, 83);
            this.cbxM2Parity.Name = "cbxM2Parity";
            this.cbxM2Parity.Size = new System.Drawing.Size(88, 20);
            this.cbxM2Parity.TabIndex = 9;
            // 
            // cbxM2Stop
            // 
            this.cbxM2Stop.FormattingEnabled = true;
            this.cbxM2Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxM2Stop.Location = new System.Drawing.Point(82, 110);
            this.cbxM2Stop.Name = "cbxM2Stop";
            this.cbxM2Stop.Size = new System.Drawing.Size(88, 20);
            this.cbxM2Stop.TabIndex = 10;
            // 
            // cbxM2Band
            // 
            this.cbxM2Band.FormattingEnabled = true;
            this.cbxM2Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxM2Band.Location = new System.Drawing.Point(82, 25);
            this.cbxM2Band.Name = "cbxM2Band";
            this.cbxM2Band.Size = new System.Drawing.Size(88, 20);
            this.cbxM2Band.TabIndex = 8;
            // 
            // gbxS1Config
            // 
            this.gbxS1Config.Controls.Add(this.label16);
            this.gbxS1Config.Controls.Add(this.label10);
            this.gbxS1Config.Controls.Add(this.label11);
            this.gbxS1Config.Controls.Add(this.label12);
            this.gbxS1Config.Controls.Add(this.cbxS1Parity);
            this.gbxS1Config.Controls.Add(this.cbxS1Length);
            this.gbxS1Config.Controls.Add(this.cbxS1Stop);
            this.gbxS1Config.Controls.Add(this.cbxS1Band);
            this.gbxS1Config.Location = new System.Drawing.Point(458, 199);
            this.gbxS1Config.Name = "gbxS1Config";
            this.gbxS1Config.Size = new System.Drawing.Size(180, 143);
            this.gbxS1Config.TabIndex = 19;
            this.gbxS1Config.TabStop = false;
            this.gbxS1Config.Text = "S1 Port Configuration";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 58);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 29;
            this.label16.Text = "Data Bits";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 113);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "Stop Bits";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 86);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "Parity";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "Baud Rate";
            // 
            // cbxS1Parity
            // 
            this.cbxS1Parity.FormattingEnabled = true;
            this.cbxS1Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxS1Parity.Location = new System.Drawing.Point(84, 83);
            this.cbxS1Parity.Name = "cbxS1Parity";
            this.cbxS1Parity.Size = new System.Drawing.Size(88, 20);
            this.cbxS1Parity.TabIndex = 9;
            // 
            // cbxS1Length
            // 
            this.cbxS1Length.FormattingEnabled = true;
            this.cbxS1Length.Items.AddRange(new object[] {
            "7 Bits",
            "8 Bits"});
            this.cbxS1Length.Location = new System.Drawing.Point(84, 55);
            this.cbxS1Length.Name = "cbxS1Length";
            this.cbxS1Length.Size = new System.Drawing.Size(88, 20);
            this.cbxS1Length.TabIndex = 24;
            // 
            // cbxS1Stop
            // 
            this.cbxS1Stop.FormattingEnabled = true;
            this.cbxS1Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxS1Stop.Location = new System.Drawing.Point(84, 110);
            this.cbxS1Stop.Name = "cbxS1Stop";
            this.cbxS1Stop.Size = new System.Drawing.Size(88, 20);
            this.cbxS1Stop.TabIndex = 10;
            // 
            // cbxS1Band
            // 
            this.cbxS1Band.FormattingEnabled = true;
            this.cbxS1Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxS1Band.Location = new System.Drawing.Point(84, 25);
            this.cbxS1Band.Name = "cbxS1Band";
            this.cbxS1Band.Size = new System.Drawing.Size(88, 20);
            this.cbxS1Band.TabIndex = 8;
            // 
            // btnReadVersion
            // 
            this.btnReadVersion.Location = new System.Drawing.Point(350, 476);
            this.btnReadVersion.Name = "btnReadVersion";
            this.btnReadVersion.Size = new System.Drawing.Size(120, 28);
            this.btnReadVersion.TabIndex = 20;
            this.btnReadVersion.Text = "Read Version";
            this.btnReadVersion.UseVisualStyleBackColor = true;
            this.btnReadVersion.Click += new System.EventHandler(this.btnReadVersion_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(513, 476);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(120, 28);
            this.btnReset.TabIndex = 21;
            this.btnReset.Text = "Reset to Factory";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(73, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(522, 31);
            this.label14.TabIndex = 22;
            this.label14.Text = "Dual-Master  Buffer RS-485 Hub Config Tool";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnReadVersion);
            this.Controls.Add(this.gbxS1Config);
            this.Controls.Add(this.gbxM2config);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gbxM1Config);
            this.Controls.Add(this.gbxCom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 600);
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "MainForm";
            this.Text = "RS-485 HUB-Config-V1.1-En";
            this.gbxCom.ResumeLayout(false);
            this.gbxCom.PerformLayout();
            this.gbxM1Config.ResumeLayout(false);
            this.gbxM1Config.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbxM2config.ResumeLayout(false);
            this.gbxM2config.PerformLayout();
            this.gbxS1Config.ResumeLayout(false);
            this.gbxS1Config.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
