namespace UT_5510
{
    partial class Form_UT_5510A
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_UT_5510A));
            this.lbeComPortNo = new System.Windows.Forms.Label();
            this.lbeBaudRate = new System.Windows.Forms.Label();
            this.lbeDataBits = new System.Windows.Forms.Label();
            this.lbeStopBits = new System.Windows.Forms.Label();
            this.lbeParityBits = new System.Windows.Forms.Label();
            this.cbxComPort = new System.Windows.Forms.ComboBox();
            this.cbxBaudRate = new System.Windows.Forms.ComboBox();
            this.cbxDataBits = new System.Windows.Forms.ComboBox();
            this.cbxStopBits = new System.Windows.Forms.ComboBox();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.btnComCtrl = new System.Windows.Forms.Button();
            this.btnSetBaudRate = new System.Windows.Forms.Button();
            this.btnSetAddr = new System.Windows.Forms.Button();
            this.btnReadDevice = new System.Windows.Forms.Button();
            this.lbeInputStatus = new System.Windows.Forms.Label();
            this.btnInputScan = new System.Windows.Forms.Button();
            this.ckbContinueScan = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbeVin0Status = new System.Windows.Forms.Label();
            this.lbeVin1Status = new System.Windows.Forms.Label();
            this.lbeVin2Status = new System.Windows.Forms.Label();
            this.lbeVin3Status = new System.Windows.Forms.Label();
            this.lbeOutputCtrl = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tbxDisplay = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picVin3 = new System.Windows.Forms.PictureBox();
            this.picVin2 = new System.Windows.Forms.PictureBox();
            this.picVin1 = new System.Windows.Forms.PictureBox();
            this.picVin0 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnVout3 = new System.Windows.Forms.Button();
            this.lbeVout3Status = new System.Windows.Forms.Label();
            this.lbeVout2Status = new System.Windows.Forms.Label();
            this.btnVout2 = new System.Windows.Forms.Button();
            this.lbeVout1Status = new System.Windows.Forms.Label();
            this.lbeVout0Status = new System.Windows.Forms.Label();
            this.btnVout1 = new System.Windows.Forms.Button();
            this.picVout3 = new System.Windows.Forms.PictureBox();
            this.picVout2 = new System.Windows.Forms.PictureBox();
            this.btnVout0 = new System.Windows.Forms.Button();
            this.picVout1 = new System.Windows.Forms.PictureBox();
            this.picVout0 = new System.Windows.Forms.PictureBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.btnClear = new System.Windows.Forms.Button();
            this.cbxSetBaudRate = new System.Windows.Forms.ComboBox();
            this.cbxSetAddr = new System.Windows.Forms.ComboBox();
            this.lbeDeviceAddrSet = new System.Windows.Forms.Label();
            this.cbxDeviceAddr = new System.Windows.Forms.ComboBox();
            this.lbeBaudRateSet = new System.Windows.Forms.Label();
            this.lbeCurrentDeviceAddr = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.picComStatus = new System.Windows.Forms.PictureBox();
            this.gSetting = new System.Windows.Forms.GroupBox();
            this.lbeDeviceInfo = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cbxLanguage = new System.Windows.Forms.ComboBox();
            this.lbeLanguage = new System.Windows.Forms.Label();
            this.btnOutputAll = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVin0)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVout3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVout2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVout1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVout0)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComStatus)).BeginInit();
            this.gSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbeComPortNo
            // 
            resources.ApplyResources(this.lbeComPortNo, "lbeComPortNo");
            this.lbeComPortNo.Name = "lbeComPortNo";
            // 
            // lbeBaudRate
            // 
            resources.ApplyResources(this.lbeBaudRate, "lbeBaudRate");
            this.lbeBaudRate.Name = "lbeBaudRate";
            // 
            // lbeDataBits
            // 
            resources.ApplyResources(this.lbeDataBits, "lbeDataBits");
            this.lbeDataBits.Name = "lbeDataBits";
            // 
            // lbeStopBits
            // 
            resources.ApplyResources(this.lbeStopBits, "lbeStopBits");
            this.lbeStopBits.Name = "lbeStopBits";
            // 
            // lbeParityBits
            // 
            resources.ApplyResources(this.lbeParityBits, "lbeParityBits");
            this.lbeParityBits.Name = "lbeParityBits";
            // 
            // cbxComPort
            // 
            this.cbxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxComPort.FormattingEnabled = true;
            resources.ApplyResources(this.cbxComPort, "cbxComPort");
            this.cbxComPort.Name = "cbxComPort";
            // 
            // cbxBaudRate
            // 
            this.cbxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaudRate.FormattingEnabled = true;
            resources.ApplyResources(this.cbxBaudRate, "cbxBaudRate");
            this.cbxBaudRate.Name = "cbxBaudRate";
            // 
            // cbxDataBits
            // 
            this.cbxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataBits.FormattingEnabled = true;
            resources.ApplyResources(this.cbxDataBits, "cbxDataBits");
            this.cbxDataBits.Name = "cbxDataBits";
            // 
            // cbxStopBits
            // 
            this.cbxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStopBits.FormattingEnabled = true;
            resources.ApplyResources(this.cbxStopBits, "cbxStopBits");
            this.cbxStopBits.Name = "cbxStopBits";
            // 
            // cbxParity
            // 
            this.cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParity.FormattingEnabled = true;
            resources.ApplyResources(this.cbxParity, "cbxParity");
            this.cbxParity.Name = "cbxParity";
            // 
            // btnComCtrl
            // 
            resources.ApplyResources(this.btnComCtrl, "btnComCtrl");
            this.btnComCtrl.Name = "btnComCtrl";
            this.btnComCtrl.UseVisualStyleBackColor = true;
            this.btnComCtrl.Click += new System.EventHandler(this.btnComPortCtrl_Click);
            // 
            // btnSetBaudRate
            // 
            resources.ApplyResources(this.btnSetBaudRate, "btnSetBaudRate");
            this.btnSetBaudRate.Name = "btnSetBaudRate";
            this.btnSetBaudRate.UseVisualStyleBackColor = true;
            this.btnSetBaudRate.Click += new System.EventHandler(this.btnSetBaudRate_Click);
            // 
            // btnSetAddr
            // 
            resources.ApplyResources(this.btnSetAddr, "btnSetAddr");
            this.btnSetAddr.Name = "btnSetAddr";
            this.btnSetAddr.UseVisualStyleBackColor = true;
            this.btnSetAddr.Click += new System.EventHandler(this.btnSetAddr_Click);
            // 
            // btnReadDevice
            // 
            resources.ApplyResources(this.btnReadDevice, "btnReadDevice");
            this.btnReadDevice.Name = "btnReadDevice";
            this.btnReadDevice.UseVisualStyleBackColor = true;
            this.btnReadDevice.Click += new System.EventHandler(this.btnReadDevice_Click);
            // 
            // lbeInputStatus
            // 
            resources.ApplyResources(this.lbeInputStatus, "lbeInputStatus");
            this.lbeInputStatus.Name = "lbeInputStatus";
            // 
            // btnInputScan
            // 
            resources.ApplyResources(this.btnInputScan, "btnInputScan");
            this.btnInputScan.Name = "btnInputScan";
            this.btnInputScan.UseVisualStyleBackColor = true;
            this.btnInputScan.Click += new System.EventHandler(this.btnInputScan_Click);
            // 
            // ckbContinueScan
            // 
            resources.ApplyResources(this.ckbContinueScan, "ckbContinueScan");
            this.ckbContinueScan.Name = "ckbContinueScan";
            this.ckbContinueScan.UseVisualStyleBackColor = true;
            this.ckbContinueScan.CheckedChanged += new System.EventHandler(this.ckbContinueScan_CheckedChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // lbeVin0Status
            // 
            resources.ApplyResources(this.lbeVin0Status, "lbeVin0Status");
            this.lbeVin0Status.Name = "lbeVin0Status";
            // 
            // lbeVin1Status
            // 
            resources.ApplyResources(this.lbeVin1Status, "lbeVin1Status");
            this.lbeVin1Status.Name = "lbeVin1Status";
            // 
            // lbeVin2Status
            // 
            resources.ApplyResources(this.lbeVin2Status, "lbeVin2Status");
            this.lbeVin2Status.Name = "lbeVin2Status";
            // 
            // lbeVin3Status
            // 
            resources.ApplyResources(this.lbeVin3Status, "lbeVin3Status");
            this.lbeVin3Status.Name = "lbeVin3Status";
            // 
            // lbeOutputCtrl
            // 
            resources.ApplyResources(this.lbeOutputCtrl, "lbeOutputCtrl");
            this.lbeOutputCtrl.Name = "lbeOutputCtrl";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // tbxDisplay
            // 
            this.tbxDisplay.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxDisplay, "tbxDisplay");
            this.tbxDisplay.Name = "tbxDisplay";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbeVin3Status);
            this.groupBox1.Controls.Add(this.lbeVin2Status);
            this.groupBox1.Controls.Add(this.lbeVin1Status);
            this.groupBox1.Controls.Add(this.lbeVin0Status);
            this.groupBox1.Controls.Add(this.picVin3);
            this.groupBox1.Controls.Add(this.picVin2);
            this.groupBox1.Controls.Add(this.picVin1);
            this.groupBox1.Controls.Add(this.picVin0);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label17);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // picVin3
            // 
            this.picVin3.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVin3, "picVin3");
            this.picVin3.Name = "picVin3";
            this.picVin3.TabStop = false;
            // 
            // picVin2
            // 
            this.picVin2.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVin2, "picVin2");
            this.picVin2.Name = "picVin2";
            this.picVin2.TabStop = false;
            // 
            // picVin1
            // 
            this.picVin1.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVin1, "picVin1");
            this.picVin1.Name = "picVin1";
            this.picVin1.TabStop = false;
            // 
            // picVin0
            // 
            this.picVin0.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVin0, "picVin0");
            this.picVin0.Name = "picVin0";
            this.picVin0.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnVout3);
            this.groupBox2.Controls.Add(this.lbeVout3Status);
            this.groupBox2.Controls.Add(this.lbeVout2Status);
            this.groupBox2.Controls.Add(this.btnVout2);
            this.groupBox2.Controls.Add(this.lbeVout1Status);
            this.groupBox2.Controls.Add(this.lbeVout0Status);
            this.groupBox2.Controls.Add(this.btnVout1);
            this.groupBox2.Controls.Add(this.picVout3);
            this.groupBox2.Controls.Add(this.picVout2);
            this.groupBox2.Controls.Add(this.btnVout0);
            this.groupBox2.Controls.Add(this.picVout1);
            this.groupBox2.Controls.Add(this.picVout0);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label26);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnVout3
            // 
            resources.ApplyResources(this.btnVout3, "btnVout3");
            this.btnVout3.Name = "btnVout3";
            this.btnVout3.UseVisualStyleBackColor = true;
            this.btnVout3.Click += new System.EventHandler(this.btnVout3_Click_1);
            // 
            // lbeVout3Status
            // 
            resources.ApplyResources(this.lbeVout3Status, "lbeVout3Status");
            this.lbeVout3Status.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbeVout3Status.Name = "lbeVout3Status";
            // 
            // lbeVout2Status
            // 
            resources.ApplyResources(this.lbeVout2Status, "lbeVout2Status");
            this.lbeVout2Status.Name = "lbeVout2Status";
            // 
            // btnVout2
            // 
            resources.ApplyResources(this.btnVout2, "btnVout2");
            this.btnVout2.Name = "btnVout2";
            this.btnVout2.UseVisualStyleBackColor = true;
            this.btnVout2.Click += new System.EventHandler(this.btnVout2_Click_1);
            // 
            // lbeVout1Status
            // 
            resources.ApplyResources(this.lbeVout1Status, "lbeVout1Status");
            this.lbeVout1Status.Name = "lbeVout1Status";
            // 
            // lbeVout0Status
            // 
            resources.ApplyResources(this.lbeVout0Status, "lbeVout0Status");
            this.lbeVout0Status.Name = "lbeVout0Status";
            // 
            // btnVout1
            // 
            resources.ApplyResources(this.btnVout1, "btnVout1");
            this.btnVout1.Name = "btnVout1";
            this.btnVout1.UseVisualStyleBackColor = true;
            this.btnVout1.Click += new System.EventHandler(this.btnVout1_Click_1);
            // 
            // picVout3
            // 
            this.picVout3.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVout3, "picVout3");
            this.picVout3.Name = "picVout3";
            this.picVout3.TabStop = false;
            this.picVout3.Click += new System.EventHandler(this.picVout3_Click);
            // 
            // picVout2
            // 
            this.picVout2.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVout2, "picVout2");
            this.picVout2.Name = "picVout2";
            this.picVout2.TabStop = false;
            this.picVout2.Click += new System.EventHandler(this.picVout2_Click);
            // 
            // btnVout0
            // 
            resources.ApplyResources(this.btnVout0, "btnVout0");
            this.btnVout0.Name = "btnVout0";
            this.btnVout0.UseVisualStyleBackColor = true;
            this.btnVout0.Click += new System.EventHandler(this.btnVout0_Click_1);
            // 
            // picVout1
            // 
            this.picVout1.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVout1, "picVout1");
            this.picVout1.Name = "picVout1";
            this.picVout1.TabStop = false;
            this.picVout1.Click += new System.EventHandler(this.picVout1_Click);
            // 
            // picVout0
            // 
            this.picVout0.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picVout0, "picVout0");
            this.picVout0.Name = "picVout0";
            this.picVout0.TabStop = false;
            this.picVout0.Click += new System.EventHandler(this.picVout0_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbxSetBaudRate
            // 
            this.cbxSetBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetBaudRate.FormattingEnabled = true;
            resources.ApplyResources(this.cbxSetBaudRate, "cbxSetBaudRate");
            this.cbxSetBaudRate.Name = "cbxSetBaudRate";
            this.cbxSetBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbxSetBaudRate_SelectedIndexChanged);
            // 
            // cbxSetAddr
            // 
            this.cbxSetAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetAddr.FormattingEnabled = true;
            resources.ApplyResources(this.cbxSetAddr, "cbxSetAddr");
            this.cbxSetAddr.Name = "cbxSetAddr";
            this.cbxSetAddr.SelectedIndexChanged += new System.EventHandler(this.cbxSetAddr_SelectedIndexChanged);
            // 
            // lbeDeviceAddrSet
            // 
            resources.ApplyResources(this.lbeDeviceAddrSet, "lbeDeviceAddrSet");
            this.lbeDeviceAddrSet.Name = "lbeDeviceAddrSet";
            // 
            // cbxDeviceAddr
            // 
            this.cbxDeviceAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDeviceAddr.FormattingEnabled = true;
            resources.ApplyResources(this.cbxDeviceAddr, "cbxDeviceAddr");
            this.cbxDeviceAddr.Name = "cbxDeviceAddr";
            this.cbxDeviceAddr.SelectedIndexChanged += new System.EventHandler(this.cbxDeviceAddr_SelectedIndexChanged);
            // 
            // lbeBaudRateSet
            // 
            resources.ApplyResources(this.lbeBaudRateSet, "lbeBaudRateSet");
            this.lbeBaudRateSet.Name = "lbeBaudRateSet";
            // 
            // lbeCurrentDeviceAddr
            // 
            resources.ApplyResources(this.lbeCurrentDeviceAddr, "lbeCurrentDeviceAddr");
            this.lbeCurrentDeviceAddr.Name = "lbeCurrentDeviceAddr";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.picComStatus);
            this.groupBox3.Controls.Add(this.btnComCtrl);
            this.groupBox3.Controls.Add(this.cbxParity);
            this.groupBox3.Controls.Add(this.cbxStopBits);
            this.groupBox3.Controls.Add(this.cbxDataBits);
            this.groupBox3.Controls.Add(this.cbxBaudRate);
            this.groupBox3.Controls.Add(this.cbxComPort);
            this.groupBox3.Controls.Add(this.lbeParityBits);
            this.groupBox3.Controls.Add(this.lbeStopBits);
            this.groupBox3.Controls.Add(this.lbeDataBits);
            this.groupBox3.Controls.Add(this.lbeBaudRate);
            this.groupBox3.Controls.Add(this.lbeComPortNo);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // picComStatus
            // 
            this.picComStatus.Image = global::UT_5510A.Properties.Resources.OFF;
            resources.ApplyResources(this.picComStatus, "picComStatus");
            this.picComStatus.Name = "picComStatus";
            this.picComStatus.TabStop = false;
            // 
            // gSetting
            // 
            this.gSetting.Controls.Add(this.lbeBaudRateSet);
            this.gSetting.Controls.Add(this.cbxSetAddr);
            this.gSetting.Controls.Add(this.cbxSetBaudRate);
            this.gSetting.Controls.Add(this.btnSetAddr);
            this.gSetting.Controls.Add(this.lbeDeviceAddrSet);
            this.gSetting.Controls.Add(this.btnSetBaudRate);
            resources.ApplyResources(this.gSetting, "gSetting");
            this.gSetting.Name = "gSetting";
            this.gSetting.TabStop = false;
            // 
            // lbeDeviceInfo
            // 
            resources.ApplyResources(this.lbeDeviceInfo, "lbeDeviceInfo");
            this.lbeDeviceInfo.Name = "lbeDeviceInfo";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.cbxLanguage, "cbxLanguage");
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.SelectedIndexChanged += new System.EventHandler(this.cbxLanguage_SelectedIndexChanged);
            // 
            // lbeLanguage
            // 
            resources.ApplyResources(this.lbeLanguage, "lbeLanguage");
            this.lbeLanguage.Name = "lbeLanguage";
            // 
            // btnOutputAll
            // 
            resources.ApplyResources(this.btnOutputAll, "btnOutputAll");
            this.btnOutputAll.Name = "btnOutputAll";
            this.btnOutputAll.UseVisualStyleBackColor = true;
            this.btnOutputAll.Click += new System.EventHandler(this.btnOutputAll_Click);
            // 
            // Form_UT_5510A
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOutputAll);
            this.Controls.Add(this.lbeLanguage);
            this.Controls.Add(this.cbxLanguage);
            this.Controls.Add(this.lbeDeviceInfo);
            this.Controls.Add(this.gSetting);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lbeCurrentDeviceAddr);
            this.Controls.Add(this.cbxDeviceAddr);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbeOutputCtrl);
            this.Controls.Add(this.tbxDisplay);
            this.Controls.Add(this.ckbContinueScan);
            this.Controls.Add(this.btnInputScan);
            this.Controls.Add(this.lbeInputStatus);
            this.Controls.Add(this.btnReadDevice);
            this.Name = "Form_UT_5510A";
            this.Load += new System.EventHandler(this.Form_UT_5510A_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVin0)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVout3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVout2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVout1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVout0)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picComStatus)).EndInit();
            this.gSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbeComPortNo;
        private System.Windows.Forms.Label lbeBaudRate;
        private System.Windows.Forms.Label lbeDataBits;
        private System.Windows.Forms.Label lbeStopBits;
        private System.Windows.Forms.Label lbeParityBits;
        private System.Windows.Forms.ComboBox cbxComPort;
        private System.Windows.Forms.ComboBox cbxBaudRate;
        private System.Windows.Forms.ComboBox cbxDataBits;
        private System.Windows.Forms.ComboBox cbxStopBits;
        private System.Windows.Forms.ComboBox cbxParity;
        private System.Windows.Forms.Button btnComCtrl;
        private System.Windows.Forms.PictureBox picComStatus;
        private System.Windows.Forms.Button btnSetBaudRate;
        private System.Windows.Forms.Button btnSetAddr;
        private System.Windows.Forms.Button btnReadDevice;
        private System.Windows.Forms.Label lbeInputStatus;
        private System.Windows.Forms.Button btnInputScan;
        private System.Windows.Forms.CheckBox ckbContinueScan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox picVin1;
        private System.Windows.Forms.PictureBox picVin2;
        private System.Windows.Forms.PictureBox picVin3;
        private System.Windows.Forms.Label lbeOutputCtrl;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.PictureBox picVout0;
        private System.Windows.Forms.PictureBox picVout1;
        private System.Windows.Forms.PictureBox picVout2;
        private System.Windows.Forms.PictureBox picVout3;
        private System.Windows.Forms.TextBox tbxDisplay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox picVin0;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ComboBox cbxSetBaudRate;
        private System.Windows.Forms.ComboBox cbxSetAddr;
        private System.Windows.Forms.Label lbeDeviceAddrSet;
        private System.Windows.Forms.ComboBox cbxDeviceAddr;
        private System.Windows.Forms.Label lbeBaudRateSet;
        private System.Windows.Forms.Label lbeCurrentDeviceAddr;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox gSetting;
        private System.Windows.Forms.Label lbeDeviceInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbeVin0Status;
        private System.Windows.Forms.Label lbeVin1Status;
        private System.Windows.Forms.Label lbeVin2Status;
        private System.Windows.Forms.Label lbeVin3Status;
        private System.Windows.Forms.ComboBox cbxLanguage;
        private System.Windows.Forms.Label lbeLanguage;
        private System.Windows.Forms.Label lbeVout3Status;
        private System.Windows.Forms.Label lbeVout2Status;
        private System.Windows.Forms.Label lbeVout1Status;
        private System.Windows.Forms.Label lbeVout0Status;
        private System.Windows.Forms.Button btnVout3;
        private System.Windows.Forms.Button btnVout2;
        private System.Windows.Forms.Button btnVout1;
        private System.Windows.Forms.Button btnVout0;
        private System.Windows.Forms.Button btnOutputAll;
    }
}
