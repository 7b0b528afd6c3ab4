namespace CustomControls
{
    partial class PortHUD
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Details = new System.Windows.Forms.Panel();
            this.textBox_Rlsns = new System.Windows.Forms.TextBox();
            this.groupBox_SMI = new System.Windows.Forms.GroupBox();
            this.button_GetSigQual = new System.Windows.Forms.Button();
            this.button_ResetSymErrorCount = new System.Windows.Forms.Button();
            this.label_T1_SymError = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label_T1_SQI = new System.Windows.Forms.Label();
            this.label_T1_LinkSpeed = new System.Windows.Forms.Label();
            this.label_T1_LinkStatus = new System.Windows.Forms.Label();
            this.label_T1_Address = new System.Windows.Forms.Label();
            this.label_SigQualType = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_PHY_Name = new System.Windows.Forms.Label();
            this.groupBox_Configuration = new System.Windows.Forms.GroupBox();
            this.label_mouseDown = new System.Windows.Forms.Label();
            this.label_IMFVS = new System.Windows.Forms.Label();
            this.trackBar_IMFVS = new System.Windows.Forms.TrackBar();
            this.checkBox_PSE_Ready = new System.Windows.Forms.CheckBox();
            this.checkBox_Power_Available = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox_Enable = new System.Windows.Forms.CheckBox();
            this.comboBox_OD_Restart_Timer = new System.Windows.Forms.ComboBox();
            this.checkBox_Disable_T_mfvdo = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBox_PSE_Wakeup = new System.Windows.Forms.CheckBox();
            this.comboBox_Fault_Timer = new System.Windows.Forms.ComboBox();
            this.checkBox_Sig_Override = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_Inrush_Timer = new System.Windows.Forms.ComboBox();
            this.groupBox_Events = new System.Windows.Forms.GroupBox();
            this.table_Events = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_SCCP = new System.Windows.Forms.GroupBox();
            this.Button_PowerDown = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.RadioPwrOnDetect = new System.Windows.Forms.RadioButton();
            this.sccp_Result = new System.Windows.Forms.Label();
            this.RadioPowerUp = new System.Windows.Forms.RadioButton();
            this.SCCP_Class = new System.Windows.Forms.Label();
            this.RadioClassify = new System.Windows.Forms.RadioButton();
            this.Detect_Result = new System.Windows.Forms.Label();
            this.RadioDisable = new System.Windows.Forms.RadioButton();
            this.Detect = new System.Windows.Forms.Label();
            this.label_PD_Type = new System.Windows.Forms.Label();
            this.label_PD_Class = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox_SccpType = new System.Windows.Forms.ComboBox();
            this.comboBox_SccpClass = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Rhsns = new System.Windows.Forms.TextBox();
            this.indicator_Pse_Status = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_pgood = new System.Windows.Forms.Label();
            this.indicator_Iout = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.indicator_Vout = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_PortNum = new System.Windows.Forms.Label();
            this.pictureBox_ExpandDetails = new System.Windows.Forms.PictureBox();
            this.label_ExpandContractDetails = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.indicator_pgoodn = new Bulb.LedBulb();
            this.panel_Details.SuspendLayout();
            this.groupBox_SMI.SuspendLayout();
            this.groupBox_Configuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_IMFVS)).BeginInit();
            this.groupBox_Events.SuspendLayout();
            this.groupBox_SCCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ExpandDetails)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Details
            // 
            this.panel_Details.Controls.Add(this.textBox_Rlsns);
            this.panel_Details.Controls.Add(this.groupBox_SMI);
            this.panel_Details.Controls.Add(this.groupBox_Configuration);
            this.panel_Details.Controls.Add(this.groupBox_Events);
            this.panel_Details.Controls.Add(this.groupBox_SCCP);
            this.panel_Details.Controls.Add(this.label4);
            this.panel_Details.Controls.Add(this.label5);
            this.panel_Details.Controls.Add(this.label3);
            this.panel_Details.Controls.Add(this.label2);
            this.panel_Details.Controls.Add(this.textBox_Rhsns);
            this.panel_Details.Location = new System.Drawing.Point(0, 196);
            this.panel_Details.Name = "panel_Details";
            this.panel_Details.Size = new System.Drawing.Size(240, 793);
            this.panel_Details.TabIndex = 0;
            this.panel_Details.Visible = false;
            this.panel_Details.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // textBox_Rlsns
            // 
            this.textBox_Rlsns.Location = new System.Drawing.Point(165, 158);
            this.textBox_Rlsns.Name = "textBox_Rlsns";
            this.textBox_Rlsns.Size = new System.Drawing.Size(35, 20);
            this.textBox_Rlsns.TabIndex = 4;
            this.textBox_Rlsns.Tag = "textBox_Rlsns";
            this.textBox_Rlsns.Text = "1";
            this.textBox_Rlsns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Rlsns.TextChanged += new System.EventHandler(this.textBox_Rlsns_TextChanged);
            // 
            // groupBox_SMI
            // 
            this.groupBox_SMI.Controls.Add(this.button_GetSigQual);
            this.groupBox_SMI.Controls.Add(this.button_ResetSymErrorCount);
            this.groupBox_SMI.Controls.Add(this.label_T1_SymError);
            this.groupBox_SMI.Controls.Add(this.label18);
            this.groupBox_SMI.Controls.Add(this.label17);
            this.groupBox_SMI.Controls.Add(this.label_T1_SQI);
            this.groupBox_SMI.Controls.Add(this.label_T1_LinkSpeed);
            this.groupBox_SMI.Controls.Add(this.label_T1_LinkStatus);
            this.groupBox_SMI.Controls.Add(this.label_T1_Address);
            this.groupBox_SMI.Controls.Add(this.label_SigQualType);
            this.groupBox_SMI.Controls.Add(this.label15);
            this.groupBox_SMI.Controls.Add(this.label14);
            this.groupBox_SMI.Controls.Add(this.label10);
            this.groupBox_SMI.Controls.Add(this.label_PHY_Name);
            this.groupBox_SMI.Location = new System.Drawing.Point(11, 417);
            this.groupBox_SMI.Name = "groupBox_SMI";
            this.groupBox_SMI.Size = new System.Drawing.Size(221, 128);
            this.groupBox_SMI.TabIndex = 35;
            this.groupBox_SMI.TabStop = false;
            this.groupBox_SMI.Text = "Connected T1 PHY";
            // 
            // button_GetSigQual
            // 
            this.button_GetSigQual.Location = new System.Drawing.Point(166, 56);
            this.button_GetSigQual.Name = "button_GetSigQual";
            this.button_GetSigQual.Size = new System.Drawing.Size(55, 41);
            this.button_GetSigQual.TabIndex = 13;
            this.button_GetSigQual.Text = "Update SQI";
            this.button_GetSigQual.UseVisualStyleBackColor = true;
            this.button_GetSigQual.Click += new System.EventHandler(this.button_GetSigQual_Click);
            // 
            // button_ResetSymErrorCount
            // 
            this.button_ResetSymErrorCount.Location = new System.Drawing.Point(182, 103);
            this.button_ResetSymErrorCount.Name = "button_ResetSymErrorCount";
            this.button_ResetSymErrorCount.Size = new System.Drawing.Size(32, 20);
            this.button_ResetSymErrorCount.TabIndex = 12;
            this.button_ResetSymErrorCount.Text = "Rst";
            this.button_ResetSymErrorCount.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.button_ResetSymErrorCount.UseVisualStyleBackColor = true;
            this.button_ResetSymErrorCount.Click += new System.EventHandler(this.button_ResetSymErrorCount_Click);
            // 
            // label_T1_SymError
            // 
            this.label_T1_SymError.AutoSize = true;
            this.label_T1_SymError.Location = new System.Drawing.Point(102, 106);
            this.label_T1_SymError.Name = "label_T1_SymError";
            this.label_T1_SymError.Size = new System.Drawing.Size(53, 13);
            this.label_T1_SymError.TabIndex = 11;
            this.label_T1_SymError.Text = "Unknown";
            this.label_T1_SymError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 106);
            this.label18.Margin = new System.Windows.Forms.Padding(2);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 13);
            this.label18.TabIndex = 10;
            this.label18.Text = "Symbol Error Count:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(65, 21);
            this.label17.Margin = new System.Windows.Forms.Padding(2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(38, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "Name:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_T1_SQI
            // 
            this.label_T1_SQI.AutoSize = true;
            this.label_T1_SQI.Location = new System.Drawing.Point(102, 87);
            this.label_T1_SQI.Name = "label_T1_SQI";
            this.label_T1_SQI.Size = new System.Drawing.Size(53, 13);
            this.label_T1_SQI.TabIndex = 8;
            this.label_T1_SQI.Text = "Unknown";
            this.label_T1_SQI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1_LinkSpeed
            // 
            this.label_T1_LinkSpeed.AutoSize = true;
            this.label_T1_LinkSpeed.Location = new System.Drawing.Point(102, 70);
            this.label_T1_LinkSpeed.Name = "label_T1_LinkSpeed";
            this.label_T1_LinkSpeed.Size = new System.Drawing.Size(53, 13);
            this.label_T1_LinkSpeed.TabIndex = 7;
            this.label_T1_LinkSpeed.Text = "Unknown";
            this.label_T1_LinkSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1_LinkStatus
            // 
            this.label_T1_LinkStatus.AutoSize = true;
            this.label_T1_LinkStatus.Location = new System.Drawing.Point(102, 53);
            this.label_T1_LinkStatus.Name = "label_T1_LinkStatus";
            this.label_T1_LinkStatus.Size = new System.Drawing.Size(53, 13);
            this.label_T1_LinkStatus.TabIndex = 6;
            this.label_T1_LinkStatus.Text = "Unknown";
            this.label_T1_LinkStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1_Address
            // 
            this.label_T1_Address.AutoSize = true;
            this.label_T1_Address.Location = new System.Drawing.Point(102, 36);
            this.label_T1_Address.Name = "label_T1_Address";
            this.label_T1_Address.Size = new System.Drawing.Size(53, 13);
            this.label_T1_Address.TabIndex = 5;
            this.label_T1_Address.Text = "Unknown";
            this.label_T1_Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SigQualType
            // 
            this.label_SigQualType.Location = new System.Drawing.Point(44, 87);
            this.label_SigQualType.Margin = new System.Windows.Forms.Padding(2);
            this.label_SigQualType.Name = "label_SigQualType";
            this.label_SigQualType.Size = new System.Drawing.Size(57, 14);
            this.label_SigQualType.TabIndex = 4;
            this.label_SigQualType.Text = "SQI:";
            this.label_SigQualType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(39, 70);
            this.label15.Margin = new System.Windows.Forms.Padding(2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Link Speed:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(40, 53);
            this.label14.Margin = new System.Windows.Forms.Padding(2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Link Status:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(33, 36);
            this.label10.Margin = new System.Windows.Forms.Padding(2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "SMI Address:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_PHY_Name
            // 
            this.label_PHY_Name.AutoSize = true;
            this.label_PHY_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PHY_Name.Location = new System.Drawing.Point(102, 21);
            this.label_PHY_Name.Margin = new System.Windows.Forms.Padding(2);
            this.label_PHY_Name.Name = "label_PHY_Name";
            this.label_PHY_Name.Size = new System.Drawing.Size(53, 13);
            this.label_PHY_Name.TabIndex = 0;
            this.label_PHY_Name.Text = "Unknown";
            this.label_PHY_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Configuration
            // 
            this.groupBox_Configuration.Controls.Add(this.label_mouseDown);
            this.groupBox_Configuration.Controls.Add(this.label_IMFVS);
            this.groupBox_Configuration.Controls.Add(this.trackBar_IMFVS);
            this.groupBox_Configuration.Controls.Add(this.checkBox_PSE_Ready);
            this.groupBox_Configuration.Controls.Add(this.checkBox_Power_Available);
            this.groupBox_Configuration.Controls.Add(this.label13);
            this.groupBox_Configuration.Controls.Add(this.checkBox_Enable);
            this.groupBox_Configuration.Controls.Add(this.comboBox_OD_Restart_Timer);
            this.groupBox_Configuration.Controls.Add(this.checkBox_Disable_T_mfvdo);
            this.groupBox_Configuration.Controls.Add(this.label12);
            this.groupBox_Configuration.Controls.Add(this.checkBox_PSE_Wakeup);
            this.groupBox_Configuration.Controls.Add(this.comboBox_Fault_Timer);
            this.groupBox_Configuration.Controls.Add(this.checkBox_Sig_Override);
            this.groupBox_Configuration.Controls.Add(this.label11);
            this.groupBox_Configuration.Controls.Add(this.label9);
            this.groupBox_Configuration.Controls.Add(this.comboBox_Inrush_Timer);
            this.groupBox_Configuration.Location = new System.Drawing.Point(11, 552);
            this.groupBox_Configuration.Name = "groupBox_Configuration";
            this.groupBox_Configuration.Size = new System.Drawing.Size(221, 227);
            this.groupBox_Configuration.TabIndex = 31;
            this.groupBox_Configuration.TabStop = false;
            this.groupBox_Configuration.Tag = "groupBox_Configuration";
            this.groupBox_Configuration.Text = "Configuration";
            // 
            // label_mouseDown
            // 
            this.label_mouseDown.AutoSize = true;
            this.label_mouseDown.Location = new System.Drawing.Point(15, 207);
            this.label_mouseDown.Name = "label_mouseDown";
            this.label_mouseDown.Size = new System.Drawing.Size(19, 13);
            this.label_mouseDown.TabIndex = 33;
            this.label_mouseDown.Text = "up";
            this.label_mouseDown.Visible = false;
            // 
            // label_IMFVS
            // 
            this.label_IMFVS.AutoSize = true;
            this.label_IMFVS.Location = new System.Drawing.Point(107, 205);
            this.label_IMFVS.Name = "label_IMFVS";
            this.label_IMFVS.Size = new System.Drawing.Size(31, 13);
            this.label_IMFVS.TabIndex = 32;
            this.label_IMFVS.Text = "0 mA";
            this.label_IMFVS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackBar_IMFVS
            // 
            this.trackBar_IMFVS.Location = new System.Drawing.Point(104, 176);
            this.trackBar_IMFVS.Name = "trackBar_IMFVS";
            this.trackBar_IMFVS.Size = new System.Drawing.Size(112, 45);
            this.trackBar_IMFVS.TabIndex = 31;
            this.trackBar_IMFVS.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // checkBox_PSE_Ready
            // 
            this.checkBox_PSE_Ready.AutoCheck = false;
            this.checkBox_PSE_Ready.AutoSize = true;
            this.checkBox_PSE_Ready.Location = new System.Drawing.Point(6, 21);
            this.checkBox_PSE_Ready.Name = "checkBox_PSE_Ready";
            this.checkBox_PSE_Ready.Size = new System.Drawing.Size(81, 17);
            this.checkBox_PSE_Ready.TabIndex = 13;
            this.checkBox_PSE_Ready.Tag = "checkBox_PSE_Ready";
            this.checkBox_PSE_Ready.Text = "PSE Ready";
            this.checkBox_PSE_Ready.UseVisualStyleBackColor = true;
            // 
            // checkBox_Power_Available
            // 
            this.checkBox_Power_Available.AutoCheck = false;
            this.checkBox_Power_Available.AutoSize = true;
            this.checkBox_Power_Available.Location = new System.Drawing.Point(6, 44);
            this.checkBox_Power_Available.Name = "checkBox_Power_Available";
            this.checkBox_Power_Available.Size = new System.Drawing.Size(102, 17);
            this.checkBox_Power_Available.TabIndex = 14;
            this.checkBox_Power_Available.Tag = "checkBox_Power_Available";
            this.checkBox_Power_Available.Text = "Power Available";
            this.checkBox_Power_Available.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 146);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 32);
            this.label13.TabIndex = 27;
            this.label13.Text = "Overload Delay / Restart Timer";
            // 
            // checkBox_Enable
            // 
            this.checkBox_Enable.AutoCheck = false;
            this.checkBox_Enable.AutoSize = true;
            this.checkBox_Enable.Location = new System.Drawing.Point(6, 67);
            this.checkBox_Enable.Name = "checkBox_Enable";
            this.checkBox_Enable.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Enable.TabIndex = 15;
            this.checkBox_Enable.Tag = "checkBox_Enable";
            this.checkBox_Enable.Text = "Enable";
            this.checkBox_Enable.UseVisualStyleBackColor = true;
            // 
            // comboBox_OD_Restart_Timer
            // 
            this.comboBox_OD_Restart_Timer.FormattingEnabled = true;
            this.comboBox_OD_Restart_Timer.Items.AddRange(new object[] {
            "1.1s/551msec",
            "2.2s/1.102sec",
            "4.4sec/2.204sec",
            "infinity"});
            this.comboBox_OD_Restart_Timer.Location = new System.Drawing.Point(110, 149);
            this.comboBox_OD_Restart_Timer.Name = "comboBox_OD_Restart_Timer";
            this.comboBox_OD_Restart_Timer.Size = new System.Drawing.Size(98, 21);
            this.comboBox_OD_Restart_Timer.TabIndex = 26;
            this.comboBox_OD_Restart_Timer.Tag = "comboBox_OD_Restart_Timer";
            this.comboBox_OD_Restart_Timer.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SelectionChangeCommitted);
            // 
            // checkBox_Disable_T_mfvdo
            // 
            this.checkBox_Disable_T_mfvdo.AutoCheck = false;
            this.checkBox_Disable_T_mfvdo.AutoSize = true;
            this.checkBox_Disable_T_mfvdo.Location = new System.Drawing.Point(111, 44);
            this.checkBox_Disable_T_mfvdo.Name = "checkBox_Disable_T_mfvdo";
            this.checkBox_Disable_T_mfvdo.Size = new System.Drawing.Size(106, 17);
            this.checkBox_Disable_T_mfvdo.TabIndex = 16;
            this.checkBox_Disable_T_mfvdo.Tag = "checkBox_Disable_T_mfvdo";
            this.checkBox_Disable_T_mfvdo.Text = "Disable T_mfvdo";
            this.checkBox_Disable_T_mfvdo.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 98);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "Fault Timer";
            // 
            // checkBox_PSE_Wakeup
            // 
            this.checkBox_PSE_Wakeup.AutoCheck = false;
            this.checkBox_PSE_Wakeup.AutoSize = true;
            this.checkBox_PSE_Wakeup.Location = new System.Drawing.Point(111, 67);
            this.checkBox_PSE_Wakeup.Name = "checkBox_PSE_Wakeup";
            this.checkBox_PSE_Wakeup.Size = new System.Drawing.Size(91, 17);
            this.checkBox_PSE_Wakeup.TabIndex = 17;
            this.checkBox_PSE_Wakeup.Tag = "checkBox_PSE_Wakeup";
            this.checkBox_PSE_Wakeup.Text = "PSE Wakeup";
            this.checkBox_PSE_Wakeup.UseVisualStyleBackColor = true;
            // 
            // comboBox_Fault_Timer
            // 
            this.comboBox_Fault_Timer.FormattingEnabled = true;
            this.comboBox_Fault_Timer.Items.AddRange(new object[] {
            "59.9 msec",
            "29.9 msec",
            "15 msec",
            "0.46 msec"});
            this.comboBox_Fault_Timer.Location = new System.Drawing.Point(110, 95);
            this.comboBox_Fault_Timer.Name = "comboBox_Fault_Timer";
            this.comboBox_Fault_Timer.Size = new System.Drawing.Size(98, 21);
            this.comboBox_Fault_Timer.TabIndex = 24;
            this.comboBox_Fault_Timer.Tag = "comboBox_Fault_Timer";
            this.comboBox_Fault_Timer.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SelectionChangeCommitted);
            // 
            // checkBox_Sig_Override
            // 
            this.checkBox_Sig_Override.AutoCheck = false;
            this.checkBox_Sig_Override.AutoSize = true;
            this.checkBox_Sig_Override.Location = new System.Drawing.Point(111, 21);
            this.checkBox_Sig_Override.Name = "checkBox_Sig_Override";
            this.checkBox_Sig_Override.Size = new System.Drawing.Size(108, 17);
            this.checkBox_Sig_Override.TabIndex = 18;
            this.checkBox_Sig_Override.Tag = "checkBox_Sig_Override";
            this.checkBox_Sig_Override.Text = "PD Sign Override";
            this.checkBox_Sig_Override.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 124);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Inrush Timer";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "MFVS Threshold";
            // 
            // comboBox_Inrush_Timer
            // 
            this.comboBox_Inrush_Timer.FormattingEnabled = true;
            this.comboBox_Inrush_Timer.Items.AddRange(new object[] {
            "3.5 msec",
            "14 msec",
            "56.2 msec",
            "infinity"});
            this.comboBox_Inrush_Timer.Location = new System.Drawing.Point(110, 121);
            this.comboBox_Inrush_Timer.Name = "comboBox_Inrush_Timer";
            this.comboBox_Inrush_Timer.Size = new System.Drawing.Size(98, 21);
            this.comboBox_Inrush_Timer.TabIndex = 22;
            this.comboBox_Inrush_Timer.Tag = "comboBox_Inrush_Timer";
            this.comboBox_Inrush_Timer.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SelectionChangeCommitted);
            // 
            // groupBox_Events
            // 
            this.groupBox_Events.Controls.Add(this.table_Events);
            this.groupBox_Events.Location = new System.Drawing.Point(8, 3);
            this.groupBox_Events.Name = "groupBox_Events";
            this.groupBox_Events.Size = new System.Drawing.Size(224, 149);
            this.groupBox_Events.TabIndex = 32;
            this.groupBox_Events.TabStop = false;
            this.groupBox_Events.Tag = "groupBox_Events";
            this.groupBox_Events.Text = "Events (Click to clear)";
            // 
            // table_Events
            // 
            this.table_Events.ColumnCount = 2;
            this.table_Events.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_Events.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_Events.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_Events.Location = new System.Drawing.Point(3, 16);
            this.table_Events.Margin = new System.Windows.Forms.Padding(2);
            this.table_Events.Name = "table_Events";
            this.table_Events.RowCount = 5;
            this.table_Events.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.table_Events.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.table_Events.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.table_Events.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.table_Events.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.table_Events.Size = new System.Drawing.Size(218, 130);
            this.table_Events.TabIndex = 0;
            // 
            // groupBox_SCCP
            // 
            this.groupBox_SCCP.Controls.Add(this.Button_PowerDown);
            this.groupBox_SCCP.Controls.Add(this.label8);
            this.groupBox_SCCP.Controls.Add(this.RadioPwrOnDetect);
            this.groupBox_SCCP.Controls.Add(this.sccp_Result);
            this.groupBox_SCCP.Controls.Add(this.RadioPowerUp);
            this.groupBox_SCCP.Controls.Add(this.SCCP_Class);
            this.groupBox_SCCP.Controls.Add(this.RadioClassify);
            this.groupBox_SCCP.Controls.Add(this.Detect_Result);
            this.groupBox_SCCP.Controls.Add(this.RadioDisable);
            this.groupBox_SCCP.Controls.Add(this.Detect);
            this.groupBox_SCCP.Controls.Add(this.label_PD_Type);
            this.groupBox_SCCP.Controls.Add(this.label_PD_Class);
            this.groupBox_SCCP.Controls.Add(this.label26);
            this.groupBox_SCCP.Controls.Add(this.label27);
            this.groupBox_SCCP.Controls.Add(this.label24);
            this.groupBox_SCCP.Controls.Add(this.label23);
            this.groupBox_SCCP.Controls.Add(this.comboBox_SccpType);
            this.groupBox_SCCP.Controls.Add(this.comboBox_SccpClass);
            this.groupBox_SCCP.Controls.Add(this.label20);
            this.groupBox_SCCP.Controls.Add(this.label19);
            this.groupBox_SCCP.Location = new System.Drawing.Point(11, 184);
            this.groupBox_SCCP.Name = "groupBox_SCCP";
            this.groupBox_SCCP.Size = new System.Drawing.Size(221, 227);
            this.groupBox_SCCP.TabIndex = 36;
            this.groupBox_SCCP.TabStop = false;
            this.groupBox_SCCP.Text = "Classification (SCCP)";
            // 
            // Button_PowerDown
            // 
            this.Button_PowerDown.ForeColor = System.Drawing.Color.IndianRed;
            this.Button_PowerDown.Location = new System.Drawing.Point(6, 194);
            this.Button_PowerDown.Name = "Button_PowerDown";
            this.Button_PowerDown.Size = new System.Drawing.Size(202, 23);
            this.Button_PowerDown.TabIndex = 43;
            this.Button_PowerDown.Text = "PORT POWER DOWN";
            this.Button_PowerDown.UseVisualStyleBackColor = true;
            this.Button_PowerDown.Click += new System.EventHandler(this.Button_PowerDown_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(7, 129);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 13);
            this.label8.TabIndex = 42;
            this.label8.Text = "Physical Detection PDs";
            // 
            // RadioPwrOnDetect
            // 
            this.RadioPwrOnDetect.AutoSize = true;
            this.RadioPwrOnDetect.Location = new System.Drawing.Point(9, 170);
            this.RadioPwrOnDetect.Name = "RadioPwrOnDetect";
            this.RadioPwrOnDetect.Size = new System.Drawing.Size(178, 17);
            this.RadioPwrOnDetect.TabIndex = 41;
            this.RadioPwrOnDetect.Text = "Power Up on Physical Detection";
            this.RadioPwrOnDetect.UseVisualStyleBackColor = true;
            this.RadioPwrOnDetect.CheckedChanged += new System.EventHandler(this.SccpActivity_RadioButtonChange);
            // 
            // sccp_Result
            // 
            this.sccp_Result.AutoSize = true;
            this.sccp_Result.Location = new System.Drawing.Point(110, 110);
            this.sccp_Result.Name = "sccp_Result";
            this.sccp_Result.Size = new System.Drawing.Size(27, 13);
            this.sccp_Result.TabIndex = 23;
            this.sccp_Result.Text = "N/A";
            // 
            // RadioPowerUp
            // 
            this.RadioPowerUp.AutoSize = true;
            this.RadioPowerUp.Location = new System.Drawing.Point(130, 19);
            this.RadioPowerUp.Name = "RadioPowerUp";
            this.RadioPowerUp.Size = new System.Drawing.Size(72, 17);
            this.RadioPowerUp.TabIndex = 39;
            this.RadioPowerUp.Text = "Power Up";
            this.RadioPowerUp.UseVisualStyleBackColor = true;
            this.RadioPowerUp.CheckedChanged += new System.EventHandler(this.SccpActivity_RadioButtonChange);
            // 
            // SCCP_Class
            // 
            this.SCCP_Class.AutoSize = true;
            this.SCCP_Class.Location = new System.Drawing.Point(7, 110);
            this.SCCP_Class.Name = "SCCP_Class";
            this.SCCP_Class.Size = new System.Drawing.Size(102, 13);
            this.SCCP_Class.TabIndex = 22;
            this.SCCP_Class.Text = "SCCP Classification:";
            // 
            // RadioClassify
            // 
            this.RadioClassify.AutoSize = true;
            this.RadioClassify.Location = new System.Drawing.Point(69, 19);
            this.RadioClassify.Name = "RadioClassify";
            this.RadioClassify.Size = new System.Drawing.Size(60, 17);
            this.RadioClassify.TabIndex = 38;
            this.RadioClassify.Text = "Classify";
            this.RadioClassify.UseVisualStyleBackColor = true;
            this.RadioClassify.CheckedChanged += new System.EventHandler(this.SccpActivity_RadioButtonChange);
            // 
            // Detect_Result
            // 
            this.Detect_Result.AutoSize = true;
            this.Detect_Result.Location = new System.Drawing.Point(110, 150);
            this.Detect_Result.Name = "Detect_Result";
            this.Detect_Result.Size = new System.Drawing.Size(27, 13);
            this.Detect_Result.TabIndex = 21;
            this.Detect_Result.Text = "N/A";
            // 
            // RadioDisable
            // 
            this.RadioDisable.AutoSize = true;
            this.RadioDisable.Checked = true;
            this.RadioDisable.Location = new System.Drawing.Point(7, 19);
            this.RadioDisable.Name = "RadioDisable";
            this.RadioDisable.Size = new System.Drawing.Size(60, 17);
            this.RadioDisable.TabIndex = 40;
            this.RadioDisable.TabStop = true;
            this.RadioDisable.Text = "Disable";
            this.RadioDisable.UseVisualStyleBackColor = true;
            this.RadioDisable.CheckedChanged += new System.EventHandler(this.SccpActivity_RadioButtonChange);
            // 
            // Detect
            // 
            this.Detect.AutoSize = true;
            this.Detect.Location = new System.Drawing.Point(7, 150);
            this.Detect.Name = "Detect";
            this.Detect.Size = new System.Drawing.Size(98, 13);
            this.Detect.TabIndex = 20;
            this.Detect.Text = "Physical Detection:";
            // 
            // label_PD_Type
            // 
            this.label_PD_Type.AutoSize = true;
            this.label_PD_Type.ForeColor = System.Drawing.Color.Gray;
            this.label_PD_Type.Location = new System.Drawing.Point(162, 84);
            this.label_PD_Type.Name = "label_PD_Type";
            this.label_PD_Type.Size = new System.Drawing.Size(10, 13);
            this.label_PD_Type.TabIndex = 14;
            this.label_PD_Type.Text = "-";
            // 
            // label_PD_Class
            // 
            this.label_PD_Class.AutoSize = true;
            this.label_PD_Class.ForeColor = System.Drawing.Color.Gray;
            this.label_PD_Class.Location = new System.Drawing.Point(161, 61);
            this.label_PD_Class.Name = "label_PD_Class";
            this.label_PD_Class.Size = new System.Drawing.Size(10, 13);
            this.label_PD_Class.TabIndex = 13;
            this.label_PD_Class.Text = "-";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(128, 84);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(34, 13);
            this.label26.TabIndex = 11;
            this.label26.Text = "Type:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(128, 61);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(35, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = "Class:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(123, 41);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 13);
            this.label24.TabIndex = 9;
            this.label24.Text = "PD Information";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(6, 41);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(93, 13);
            this.label23.TabIndex = 8;
            this.label23.Text = "PSE Configuration";
            // 
            // comboBox_SccpType
            // 
            this.comboBox_SccpType.FormattingEnabled = true;
            this.comboBox_SccpType.Location = new System.Drawing.Point(41, 80);
            this.comboBox_SccpType.Name = "comboBox_SccpType";
            this.comboBox_SccpType.Size = new System.Drawing.Size(63, 21);
            this.comboBox_SccpType.TabIndex = 5;
            // 
            // comboBox_SccpClass
            // 
            this.comboBox_SccpClass.FormattingEnabled = true;
            this.comboBox_SccpClass.Location = new System.Drawing.Point(41, 57);
            this.comboBox_SccpClass.Name = "comboBox_SccpClass";
            this.comboBox_SccpClass.Size = new System.Drawing.Size(63, 21);
            this.comboBox_SccpClass.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 83);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Type:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 60);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "Class:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(203, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Ohm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(124, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "R_lsns:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Ohm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 161);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "R_hsns:";
            // 
            // textBox_Rhsns
            // 
            this.textBox_Rhsns.Location = new System.Drawing.Point(56, 157);
            this.textBox_Rhsns.Name = "textBox_Rhsns";
            this.textBox_Rhsns.Size = new System.Drawing.Size(36, 20);
            this.textBox_Rhsns.TabIndex = 1;
            this.textBox_Rhsns.Tag = "textBox_Rhsns";
            this.textBox_Rhsns.Text = "1";
            this.textBox_Rhsns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Rhsns.TextChanged += new System.EventHandler(this.textBox_Rhsns_TextChanged);
            // 
            // indicator_Pse_Status
            // 
            this.indicator_Pse_Status.AutoSize = true;
            this.indicator_Pse_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.indicator_Pse_Status.Location = new System.Drawing.Point(117, 133);
            this.indicator_Pse_Status.Name = "indicator_Pse_Status";
            this.indicator_Pse_Status.Size = new System.Drawing.Size(88, 20);
            this.indicator_Pse_Status.TabIndex = 34;
            this.indicator_Pse_Status.Tag = "indicator_Pse_Status";
            this.indicator_Pse_Status.Text = "pse_status";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(49, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 33;
            this.label1.Text = "Status:";
            // 
            // label_pgood
            // 
            this.label_pgood.AutoSize = true;
            this.label_pgood.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pgood.Location = new System.Drawing.Point(8, 45);
            this.label_pgood.Name = "label_pgood";
            this.label_pgood.Size = new System.Drawing.Size(101, 20);
            this.label_pgood.TabIndex = 12;
            this.label_pgood.Text = "Power Good:";
            // 
            // indicator_Iout
            // 
            this.indicator_Iout.AutoSize = true;
            this.indicator_Iout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.indicator_Iout.Location = new System.Drawing.Point(116, 104);
            this.indicator_Iout.Name = "indicator_Iout";
            this.indicator_Iout.Size = new System.Drawing.Size(38, 20);
            this.indicator_Iout.TabIndex = 10;
            this.indicator_Iout.Tag = "indicator_Iout";
            this.indicator_Iout.Text = "99A";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(69, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 20);
            this.label7.TabIndex = 9;
            this.label7.Text = "Iout:";
            // 
            // indicator_Vout
            // 
            this.indicator_Vout.AutoSize = true;
            this.indicator_Vout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.indicator_Vout.Location = new System.Drawing.Point(115, 79);
            this.indicator_Vout.Name = "indicator_Vout";
            this.indicator_Vout.Size = new System.Drawing.Size(38, 20);
            this.indicator_Vout.TabIndex = 8;
            this.indicator_Vout.Tag = "indicator_Vout";
            this.indicator_Vout.Text = "99V";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(63, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "Vout:";
            // 
            // label_PortNum
            // 
            this.label_PortNum.AutoSize = true;
            this.label_PortNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PortNum.Location = new System.Drawing.Point(3, 3);
            this.label_PortNum.Margin = new System.Windows.Forms.Padding(3);
            this.label_PortNum.Name = "label_PortNum";
            this.label_PortNum.Size = new System.Drawing.Size(64, 24);
            this.label_PortNum.TabIndex = 0;
            this.label_PortNum.Tag = "label_PortNum";
            this.label_PortNum.Text = "Port[n]";
            // 
            // pictureBox_ExpandDetails
            // 
            this.pictureBox_ExpandDetails.Image = global::NorreVo.Properties.Resources.right_arrow;
            this.pictureBox_ExpandDetails.InitialImage = null;
            this.pictureBox_ExpandDetails.Location = new System.Drawing.Point(12, 170);
            this.pictureBox_ExpandDetails.Name = "pictureBox_ExpandDetails";
            this.pictureBox_ExpandDetails.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_ExpandDetails.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ExpandDetails.TabIndex = 35;
            this.pictureBox_ExpandDetails.TabStop = false;
            this.pictureBox_ExpandDetails.Click += new System.EventHandler(this.ExpandContractDetails);
            // 
            // label_ExpandContractDetails
            // 
            this.label_ExpandContractDetails.AutoSize = true;
            this.label_ExpandContractDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ExpandContractDetails.Location = new System.Drawing.Point(38, 172);
            this.label_ExpandContractDetails.Name = "label_ExpandContractDetails";
            this.label_ExpandContractDetails.Size = new System.Drawing.Size(102, 17);
            this.label_ExpandContractDetails.TabIndex = 36;
            this.label_ExpandContractDetails.Text = "Expand Details";
            this.label_ExpandContractDetails.Click += new System.EventHandler(this.ExpandContractDetails);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_PortNum);
            this.panel1.Controls.Add(this.indicator_pgoodn);
            this.panel1.Controls.Add(this.indicator_Iout);
            this.panel1.Controls.Add(this.label_pgood);
            this.panel1.Controls.Add(this.indicator_Pse_Status);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.indicator_Vout);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 162);
            this.panel1.TabIndex = 37;
            // 
            // indicator_pgoodn
            // 
            this.indicator_pgoodn.Checked = true;
            this.indicator_pgoodn.Location = new System.Drawing.Point(115, 45);
            this.indicator_pgoodn.Name = "indicator_pgoodn";
            this.indicator_pgoodn.On = true;
            this.indicator_pgoodn.Size = new System.Drawing.Size(30, 25);
            this.indicator_pgoodn.TabIndex = 11;
            this.indicator_pgoodn.Tag = "indicator_pgoodn";
            this.indicator_pgoodn.Text = "ledBulb1";
            // 
            // PortHUD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_ExpandContractDetails);
            this.Controls.Add(this.pictureBox_ExpandDetails);
            this.Controls.Add(this.panel_Details);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "PortHUD";
            this.Size = new System.Drawing.Size(243, 996);
            this.panel_Details.ResumeLayout(false);
            this.panel_Details.PerformLayout();
            this.groupBox_SMI.ResumeLayout(false);
            this.groupBox_SMI.PerformLayout();
            this.groupBox_Configuration.ResumeLayout(false);
            this.groupBox_Configuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_IMFVS)).EndInit();
            this.groupBox_Events.ResumeLayout(false);
            this.groupBox_SCCP.ResumeLayout(false);
            this.groupBox_SCCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ExpandDetails)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_Details;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Rhsns;
        private System.Windows.Forms.Label label_PortNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Rlsns;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label indicator_Vout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label indicator_Iout;
        private System.Windows.Forms.Label label_pgood;
        private Bulb.LedBulb indicator_pgoodn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox_Inrush_Timer;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBox_Sig_Override;
        private System.Windows.Forms.CheckBox checkBox_PSE_Wakeup;
        private System.Windows.Forms.CheckBox checkBox_Disable_T_mfvdo;
        private System.Windows.Forms.CheckBox checkBox_Enable;
        private System.Windows.Forms.CheckBox checkBox_Power_Available;
        private System.Windows.Forms.CheckBox checkBox_PSE_Ready;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox_Fault_Timer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox_OD_Restart_Timer;
        private System.Windows.Forms.GroupBox groupBox_Configuration;
        private System.Windows.Forms.GroupBox groupBox_Events;
        private System.Windows.Forms.TableLayoutPanel table_Events;
        private System.Windows.Forms.Label indicator_Pse_Status;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBar_IMFVS;
        private System.Windows.Forms.Label label_IMFVS;
        private System.Windows.Forms.GroupBox groupBox_SMI;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_PHY_Name;
        private System.Windows.Forms.Label label_SigQualType;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label_T1_SQI;
        private System.Windows.Forms.Label label_T1_LinkSpeed;
        private System.Windows.Forms.Label label_T1_LinkStatus;
        private System.Windows.Forms.Label label_T1_Address;
        private System.Windows.Forms.Label label_T1_SymError;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button_ResetSymErrorCount;
        private System.Windows.Forms.PictureBox pictureBox_ExpandDetails;
        private System.Windows.Forms.Label label_ExpandContractDetails;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_mouseDown;
        private System.Windows.Forms.GroupBox groupBox_SCCP;
        private System.Windows.Forms.ComboBox comboBox_SccpType;
        private System.Windows.Forms.ComboBox comboBox_SccpClass;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label_PD_Type;
        private System.Windows.Forms.Label label_PD_Class;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button_GetSigQual;
        private System.Windows.Forms.Label sccp_Result;
        private System.Windows.Forms.Label SCCP_Class;
        private System.Windows.Forms.Label Detect_Result;
        private System.Windows.Forms.Label Detect;
        private System.Windows.Forms.RadioButton RadioClassify;
        private System.Windows.Forms.RadioButton RadioPowerUp;
        private System.Windows.Forms.RadioButton RadioDisable;
        private System.Windows.Forms.RadioButton RadioPwrOnDetect;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button Button_PowerDown;
       
    }
}
