/*
 * Edits an upload-PLC-program command: the source is a serial port or Ethernet, addressed by
 * network number or by IP address and port, and the destination is a drive plus a folder path.
 * RestoreToGUI loads a saved UploadPLCProgramCommand into the controls, the properties read them
 * back, and OnValidate checks only the folder path through Validator. Selecting an interface
 * reshapes the panel and sets the network number's range. The two radio handlers then enable
 * either the network number or the IP and port fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using WindLDR.UserControls.IPAddressControlLib;
using System.Windows.Forms;

using USBAutorunDefinitionFileCreationTool.Properties;
using ResourcesJPN = USBAutorunDefinitionFileCreationTool.Properties.Resources;

namespace USBAutorunGenerationTool
{
    public class UploadPLCProgramCommandUC : MyUserControl
    {
        #region Controls

        private IContainer components;
        private ComboBox cmbInterface;
        private NumericUpDown nudNetworkNumber;
        private Label lblInterface;
        private Label lblNetworkNo;
        private Label lblDestination;
        private Button btnInsAccessFolder;
        private ComboBox cmbDstDrive;
        private Label lblSource;
        private TextBox tbDstFolderPath;
        private Label lblFolderPath;
        private IPAddressControl ipAddressControl1;
        private Label lblPortNo;
        private RadioButton rbIPAddress;
        private RadioButton rbStationNo;
        private NumericUpDown nudPortNo;

        /// <summary>
        /// InitializeComponent must come first since it creates the controls and wires the
        /// handlers. InitInterfaceCombo then selects COM1, which raises
        /// cmbInterface_SelectedIndexChanged and leaves the serial layout in place.
        /// </summary>
        public UploadPLCProgramCommandUC()
        {
            this.InitializeComponent();
            this.InitCaption();
            this.InitDstDriveCombo();
            this.InitInterfaceCombo();
            this.ipAddressControl1.Text = "192.168.0.1";
            this.PortNumber = 2101;
        }

        /// <summary>
        /// コンボボックスの初期化を行います。
        /// </summary>
        void InitDstDriveCombo()
        {
            this.cmbDstDrive.Items.Add(ResourcesJPN.driveUSBFlashDrive);
            this.cmbDstDrive.Items.Add(ResourcesJPN.driveSDCard);
            this.cmbDstDrive.SelectedIndex = 0;
        }
        #endregion

        private void InitInterfaceCombo()
        {
            this.cmbInterface.Items.Add("COM1");
            this.cmbInterface.Items.Add("COM2");
            this.cmbInterface.Items.Add(GLOBAL.Interface_Ethernet);
            this.cmbInterface.SelectedIndex = 0;
        }

        void InitCaption()
        {
            this.lblSource.Text = ResourcesJPN.Source;
            this.lblNetworkNo.Text = ResourcesJPN.NetworkNo;
            this.lblInterface.Text = ResourcesJPN.InterfaceConnectedWithPLC;
            this.lblDestination.Text = ResourcesJPN.Destination;
            this.lblFolderPath.Text = ResourcesJPN.FolderPath;
            this.btnInsAccessFolder.Text = ResourcesJPN.InsertAccessFolder2;
            this.rbStationNo.Text = ResourcesJPN.StationNo;
            this.rbIPAddress.Text = ResourcesJPN.IPAddress;
            this.lblPortNo.Text = ResourcesJPN.PortNo;
        }

        public int SrcNetworkNumber
        {
            get
            {
                return (int)this.nudNetworkNumber.Value;
            }
            set
            {
                // NumericUpDown throws for values outside its limits, and Maximum is 15 under
                // Ethernet or GLOBAL.MaxNetworkNumber otherwise, so the interface has to be set
                // before this value.
                this.nudNetworkNumber.Value = value;
            }
        }

        public string SrcInterfaceConnectedWithPLC
        {
            get
            {
                return this.cmbInterface.SelectedItem.ToString();
            }
            set
            {
                // A change of selection runs cmbInterface_SelectedIndexChanged, which zeroes the
                // network number and resets its Maximum.
                this.cmbInterface.SelectedItem = value;
            }
        }

        public string IPAdress
        {
            get
            {
                return ipAddressControl1.Text;
            }
            set
            {
                ipAddressControl1.Text = value;
            }
        }

        public int PortNumber 
        {
            get
            {
                return (int)this.nudPortNo.Value;
            }
            set
            {
                this.nudPortNo.Value = value;
            }
        }

        public bool UseStationNumber
        {
            get
            {
                return this.rbStationNo.Checked;
            }
            set
            {
                // Both radio buttons sit directly in this control, so checking one unchecks the
                // other, and the CheckedChanged handlers switch which inputs are enabled.
                this.rbStationNo.Checked = value;
            }
        }

        public bool UseIPAdress
        {
            get
            {
                return this.rbIPAddress.Checked;
            }
            set
            {
                this.rbIPAddress.Checked = value;
            }
        }

        public string DstDrive 
        {
            get
            {
                return this.cmbDstDrive.Text;
            }
            set 
            {
                this.cmbDstDrive.Text = value;
            }
        }

        public string DstFolderPath 
        {
            get
            {
                return this.tbDstFolderPath.Text;
            }
            set
            {
                this.tbDstFolderPath.Text = value;
            }
        }

        /// <summary>
        /// Order matters: the interface is restored first because its change handler zeroes the
        /// network number and sets its range, then the mode values, then the destination. An
        /// Ethernet command flagged GLOBAL.IPAddress_Checked fills address and port and leaves the
        /// network number at 0. A serial command, or an Ethernet one with neither flag, restores
        /// only the network number.
        /// </summary>
        public override void RestoreToGUI(Command command)
        {
            this.SrcInterfaceConnectedWithPLC = ((UploadPLCProgramCommand)command).SrcInterfaceConnectedWithPLC;
            if (this.SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && ((UploadPLCProgramCommand)command).SrcStationNoOrIPAddress == GLOBAL.StationNo_Checked)
            {
                this.UseStationNumber = true;
                this.SrcNetworkNumber = ((UploadPLCProgramCommand)command).SrcNetworkNumber;
            }
            else if (this.SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && ((UploadPLCProgramCommand)command).SrcStationNoOrIPAddress == GLOBAL.IPAddress_Checked)
            {
                this.UseIPAdress = true;
                this.IPAdress = ((UploadPLCProgramCommand)command).SrcIPAddress;
                this.PortNumber = ((UploadPLCProgramCommand)command).SrcPortNumber;
            }
            else
            {
                this.SrcNetworkNumber = ((UploadPLCProgramCommand)command).SrcNetworkNumber;
            }

            this.DstDrive = ((UploadPLCProgramCommand)command).DstDrive;
            this.DstFolderPath = ((UploadPLCProgramCommand)command).DstFolderPath;
        }

        public override Command CreateCommand()
        {
            // Returns an empty command; nothing from the controls is copied into it here.
            return new UploadPLCProgramCommand();
        }

        public override bool OnValidate()
        {
			// The Parent must be a CommandSettings whose Owner is a MainWindow: the casts supply
			// the message-box parent and the language that decides whether the ASCII-only rule
			// applies. On failure Validator has already shown its message, so only focus moves.
			if (!Validator.ValidateFolderPath(GLOBAL.TrimForPathValidation(this.DstFolderPath), (CommandSettings)this.Parent, ((MainWindow)((CommandSettings)this.Parent).Owner).Language))
            {
                this.tbDstFolderPath.Focus();
                return false;
            }
            return true;
        }

        private void btnInsAccessFolder_Click(object sender, EventArgs e)
        {
            // Prepends the access folder and LDRDATA to the typed text, so access folder A and
            // text B give A\LDRDATA\B, and each click prepends again. MaxLength 248 limits only
            // typing, so a longer result is left to the byte check in OnValidate.
            this.tbDstFolderPath.Text = ((CommandSettings)this.Parent).AccessFolder + "\\LDRDATA\\" + this.tbDstFolderPath.Text;
            this.tbDstFolderPath.Focus();
            this.tbDstFolderPath.Select(this.tbDstFolderPath.Text.Length, 0);
        }

        private void rbStationNo_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of Checked, in either direction, without reading it.
            this.nudNetworkNumber.Enabled = true;

            this.ipAddressControl1.Enabled = false;
            this.lblPortNo.Enabled = false;
            this.nudPortNo.Enabled = false;

        }

        private void rbIPAddress_CheckedChanged(object sender, EventArgs e)
        {
            this.nudNetworkNumber.Enabled = false;
            
            this.ipAddressControl1.Enabled = true;
            this.lblPortNo.Enabled = true;
            this.nudPortNo.Enabled = true;

        }

        private void cmbInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zeroed first so the value fits either range set below.
            this.nudNetworkNumber.Value = 0;
            if ((string)this.cmbInterface.SelectedItem == GLOBAL.Interface_Ethernet)
            {
                rbStationNo.Visible = true;
                rbIPAddress.Visible = true;
                ipAddressControl1.Visible = true;
                lblPortNo.Visible = true;
                nudPortNo.Visible = true;


                // Ethernet starts in station-number mode; if the button was not already checked,
                // its handler disables the IP and port fields.
                this.rbStationNo.Checked = true;
                this.nudNetworkNumber.Maximum = 15;
            }
            else
            {
                rbStationNo.Visible = false;
                rbIPAddress.Visible = false;
                ipAddressControl1.Visible = false;
                lblPortNo.Visible = false;
                nudPortNo.Visible = false;

                // Re-enabled here because IP mode may have disabled it, and this branch does not
                // touch the radio buttons.
                this.nudNetworkNumber.Enabled = true;
                this.nudNetworkNumber.Maximum = GLOBAL.MaxNetworkNumber;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The network number's initial Maximum of 31 is replaced as soon as
        /// cmbInterface_SelectedIndexChanged runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbInterface = new ComboBox();
            this.nudNetworkNumber = new NumericUpDown();
            this.lblInterface = new Label();
            this.lblNetworkNo = new Label();
            this.lblDestination = new Label();
            this.btnInsAccessFolder = new Button();
            this.cmbDstDrive = new ComboBox();
            this.lblSource = new Label();
            this.tbDstFolderPath = new TextBox();
            this.lblFolderPath = new Label();
            this.ipAddressControl1 = new IPAddressControl();
            this.lblPortNo = new Label();
            this.rbIPAddress = new RadioButton();
            this.rbStationNo = new RadioButton();
            this.nudPortNo = new NumericUpDown();
            ((ISupportInitialize)(this.nudNetworkNumber)).BeginInit();
            ((ISupportInitialize)(this.nudPortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbInterface
            // 
            this.cmbInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInterface.FormattingEnabled = true;
            this.cmbInterface.Location = new Point(266, 3);
            this.cmbInterface.Name = "cmbInterface";
            this.cmbInterface.Size = new Size(104, 20);
            this.cmbInterface.TabIndex = 3;
            this.cmbInterface.SelectedIndexChanged += new EventHandler(this.cmbInterface_SelectedIndexChanged);
            // 
            // nudNetworkNumber
            // 
            this.nudNetworkNumber.ImeMode = ImeMode.Disable;
            this.nudNetworkNumber.Location = new Point(304, 30);
            this.nudNetworkNumber.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.nudNetworkNumber.Name = "nudNetworkNumber";
            this.nudNetworkNumber.Size = new Size(66, 19);
            this.nudNetworkNumber.TabIndex = 5;
            // 
            // lblInterface
            // 
            this.lblInterface.AutoSize = true;
            this.lblInterface.ImeMode = ImeMode.NoControl;
            this.lblInterface.Location = new Point(102, 6);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new Size(62, 12);
            this.lblInterface.TabIndex = 1;
            this.lblInterface.Text = "lblInterface";
            // 
            // lblNetworkNo
            // 
            this.lblNetworkNo.AutoSize = true;
            this.lblNetworkNo.ImeMode = ImeMode.NoControl;
            this.lblNetworkNo.Location = new Point(102, 32);
            this.lblNetworkNo.Name = "lblNetworkNo";
            this.lblNetworkNo.Size = new Size(73, 12);
            this.lblNetworkNo.TabIndex = 4;
            this.lblNetworkNo.Text = "lblNetworkNo";
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.ImeMode = ImeMode.NoControl;
            this.lblDestination.Location = new Point(12, 118);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new Size(75, 12);
            this.lblDestination.TabIndex = 10;
            this.lblDestination.Text = "lblDestination";
            // 
            // btnInsAccessFolder
            // 
            this.btnInsAccessFolder.Location = new Point(131, 166);
            this.btnInsAccessFolder.Name = "btnInsAccessFolder";
            this.btnInsAccessFolder.Size = new Size(240, 23);
            this.btnInsAccessFolder.TabIndex = 11;
            this.btnInsAccessFolder.Text = "btnInsAccessFolder";
            this.btnInsAccessFolder.UseVisualStyleBackColor = true;
            this.btnInsAccessFolder.Click += new EventHandler(this.btnInsAccessFolder_Click);
            // 
            // cmbDstDrive
            // 
            this.cmbDstDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDstDrive.FormattingEnabled = true;
            this.cmbDstDrive.Location = new Point(104, 115);
            this.cmbDstDrive.Name = "cmbDstDrive";
            this.cmbDstDrive.Size = new Size(266, 20);
            this.cmbDstDrive.TabIndex = 9;
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.ImeMode = ImeMode.NoControl;
            this.lblSource.Location = new Point(12, 6);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new Size(52, 12);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "lblSource";
            // 
            // tbDstFolderPath
            // 
            this.tbDstFolderPath.Location = new Point(104, 141);
            this.tbDstFolderPath.MaxLength = 248;
            this.tbDstFolderPath.Name = "tbDstFolderPath";
            this.tbDstFolderPath.Size = new Size(266, 19);
            this.tbDstFolderPath.TabIndex = 10;
            // 
            // lblFolderPath
            // 
            this.lblFolderPath.AutoSize = true;
            this.lblFolderPath.ImeMode = ImeMode.NoControl;
            this.lblFolderPath.Location = new Point(12, 144);
            this.lblFolderPath.Name = "lblFolderPath";
            this.lblFolderPath.Size = new Size(72, 12);
            this.lblFolderPath.TabIndex = 12;
            this.lblFolderPath.Text = "lblFolderPath";
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.BackColor = SystemColors.Window;
            this.ipAddressControl1.Location = new Point(266, 57);
            this.ipAddressControl1.MinimumSize = new Size(104, 19);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.ReadOnly = false;
            this.ipAddressControl1.Size = new Size(104, 19);
            this.ipAddressControl1.TabIndex = 7;
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new Point(135, 84);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new Size(52, 12);
            this.lblPortNo.TabIndex = 8;
            this.lblPortNo.Text = "lblPortNo";
            // 
            // rbIPAddress
            // 
            this.rbIPAddress.AutoSize = true;
            this.rbIPAddress.Location = new Point(104, 58);
            this.rbIPAddress.Name = "rbIPAddress";
            this.rbIPAddress.Size = new Size(85, 16);
            this.rbIPAddress.TabIndex = 6;
            this.rbIPAddress.TabStop = true;
            this.rbIPAddress.Text = "rbIPAddress";
            this.rbIPAddress.UseVisualStyleBackColor = true;
            this.rbIPAddress.CheckedChanged += new EventHandler(this.rbIPAddress_CheckedChanged);
            // 
            // rbStationNo
            // 
            this.rbStationNo.AutoSize = true;
            this.rbStationNo.Location = new Point(104, 30);
            this.rbStationNo.Name = "rbStationNo";
            this.rbStationNo.Size = new Size(83, 16);
            this.rbStationNo.TabIndex = 4;
            this.rbStationNo.TabStop = true;
            this.rbStationNo.Text = "rbStationNo";
            this.rbStationNo.UseVisualStyleBackColor = true;
            this.rbStationNo.CheckedChanged += new EventHandler(this.rbStationNo_CheckedChanged);
            // 
            // nudPortNo
            // 
            this.nudPortNo.ImeMode = ImeMode.Disable;
            this.nudPortNo.Location = new Point(304, 82);
            this.nudPortNo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPortNo.Name = "nudPortNo";
            this.nudPortNo.Size = new Size(66, 19);
            this.nudPortNo.TabIndex = 8;
            // 
            // UploadPLCProgramCommandUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ipAddressControl1);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.rbIPAddress);
            this.Controls.Add(this.rbStationNo);
            this.Controls.Add(this.nudPortNo);
            this.Controls.Add(this.cmbInterface);
            this.Controls.Add(this.nudNetworkNumber);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.lblNetworkNo);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.btnInsAccessFolder);
            this.Controls.Add(this.cmbDstDrive);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.tbDstFolderPath);
            this.Controls.Add(this.lblFolderPath);
            this.Name = "UploadPLCProgramCommandUC";
            this.Size = new Size(400, 200);
            ((ISupportInitialize)(this.nudNetworkNumber)).EndInit();
            ((ISupportInitialize)(this.nudPortNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
