/*
 * Edits the settings of a PLC program download command: a source drive and path on removable
 * media, and a destination PLC reached over COM1, COM2 or Ethernet, either by network number or by
 * IP address and port. The constructor builds the controls and fills the drive and interface
 * lists. It then sets the captions and the default address values. Choosing an interface runs
 * cmbInterface_SelectedIndexChanged, which shows or hides the Ethernet inputs and resets the
 * network number. RestoreToGUI copies a DownloadPLCProgramCommand into the controls, and
 * OnValidate checks the path as a .zld file. The public properties read and write the controls
 * directly and keep no state of their own.
 */
using System;
using System.Windows.Forms;
using Properties = USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{
    public class DownloadPLCProgramCommandUC : MyUserControl
    {
        #region Designer

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cmbSrcDrive;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.TextBox tbSrcPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Button btnInsAccessFolder;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblNetworkNo;
        private System.Windows.Forms.NumericUpDown nudNetworkNumber;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.ComboBox cmbInterface;
        private System.Windows.Forms.RadioButton rbStationNo;
        private System.Windows.Forms.RadioButton rbIPAddress;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.NumericUpDown nudPortNo;
        /// <summary>
        /// Read and written as dotted text through IPAdress; the constructor gives it a default
        /// address even while it is hidden.
        /// </summary>
        private WindLDR.UserControls.IPAddressControlLib.IPAddressControl ipAddressControl1;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls in Controls are
            // disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbSrcDrive = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.tbSrcPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnInsAccessFolder = new System.Windows.Forms.Button();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblNetworkNo = new System.Windows.Forms.Label();
            this.nudNetworkNumber = new System.Windows.Forms.NumericUpDown();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cmbInterface = new System.Windows.Forms.ComboBox();
            this.rbStationNo = new System.Windows.Forms.RadioButton();
            this.rbIPAddress = new System.Windows.Forms.RadioButton();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.nudPortNo = new System.Windows.Forms.NumericUpDown();
            this.ipAddressControl1 = new WindLDR.UserControls.IPAddressControlLib.IPAddressControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudNetworkNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSrcDrive
            // 
            this.cmbSrcDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSrcDrive.FormattingEnabled = true;
            this.cmbSrcDrive.Location = new System.Drawing.Point(104, 3);
            this.cmbSrcDrive.Name = "cmbSrcDrive";
            this.cmbSrcDrive.Size = new System.Drawing.Size(266, 20);
            this.cmbSrcDrive.TabIndex = 1;
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSource.Location = new System.Drawing.Point(12, 6);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(52, 12);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "lblSource";
            // 
            // tbSrcPath
            // 
            this.tbSrcPath.Location = new System.Drawing.Point(104, 29);
            this.tbSrcPath.MaxLength = 248;
            this.tbSrcPath.Name = "tbSrcPath";
            this.tbSrcPath.Size = new System.Drawing.Size(266, 19);
            this.tbSrcPath.TabIndex = 3;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPath.Location = new System.Drawing.Point(12, 32);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(40, 12);
            this.lblPath.TabIndex = 2;
            this.lblPath.Text = "lblPath";
            // 
            // btnInsAccessFolder
            // 
            this.btnInsAccessFolder.Location = new System.Drawing.Point(131, 54);
            this.btnInsAccessFolder.Name = "btnInsAccessFolder";
            this.btnInsAccessFolder.Size = new System.Drawing.Size(240, 23);
            this.btnInsAccessFolder.TabIndex = 4;
            this.btnInsAccessFolder.Text = "btnInsAccessFolder";
            this.btnInsAccessFolder.UseVisualStyleBackColor = true;
            this.btnInsAccessFolder.Click += new System.EventHandler(this.btnInsAccessFolder_Click);
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDestination.Location = new System.Drawing.Point(12, 96);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(75, 12);
            this.lblDestination.TabIndex = 5;
            this.lblDestination.Text = "lblDestination";
            // 
            // lblNetworkNo
            // 
            this.lblNetworkNo.AutoSize = true;
            this.lblNetworkNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNetworkNo.Location = new System.Drawing.Point(102, 121);
            this.lblNetworkNo.Name = "lblNetworkNo";
            this.lblNetworkNo.Size = new System.Drawing.Size(73, 12);
            this.lblNetworkNo.TabIndex = 9;
            this.lblNetworkNo.Text = "lblNetworkNo";
            // 
            // nudNetworkNumber
            // 
            this.nudNetworkNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudNetworkNumber.Location = new System.Drawing.Point(304, 119);
            this.nudNetworkNumber.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudNetworkNumber.Name = "nudNetworkNumber";
            this.nudNetworkNumber.Size = new System.Drawing.Size(66, 19);
            this.nudNetworkNumber.TabIndex = 10;
            // 
            // lblInterface
            // 
            this.lblInterface.AutoSize = true;
            this.lblInterface.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInterface.Location = new System.Drawing.Point(102, 96);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(62, 12);
            this.lblInterface.TabIndex = 6;
            this.lblInterface.Text = "lblInterface";
            // 
            // cmbInterface
            // 
            this.cmbInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterface.FormattingEnabled = true;
            this.cmbInterface.Location = new System.Drawing.Point(266, 93);
            this.cmbInterface.Name = "cmbInterface";
            this.cmbInterface.Size = new System.Drawing.Size(104, 20);
            this.cmbInterface.TabIndex = 7;
            this.cmbInterface.SelectedIndexChanged += new System.EventHandler(this.cmbInterface_SelectedIndexChanged);
            // 
            // rbStationNo
            // 
            this.rbStationNo.AutoSize = true;
            this.rbStationNo.Location = new System.Drawing.Point(104, 119);
            this.rbStationNo.Name = "rbStationNo";
            this.rbStationNo.Size = new System.Drawing.Size(83, 16);
            this.rbStationNo.TabIndex = 8;
            this.rbStationNo.TabStop = true;
            this.rbStationNo.Text = "rbStationNo";
            this.rbStationNo.UseVisualStyleBackColor = true;
            this.rbStationNo.CheckedChanged += new System.EventHandler(this.rbStationNo_CheckedChanged);
            // 
            // rbIPAddress
            // 
            this.rbIPAddress.AutoSize = true;
            this.rbIPAddress.Location = new System.Drawing.Point(104, 147);
            this.rbIPAddress.Name = "rbIPAddress";
            this.rbIPAddress.Size = new System.Drawing.Size(85, 16);
            this.rbIPAddress.TabIndex = 11;
            this.rbIPAddress.TabStop = true;
            this.rbIPAddress.Text = "rbIPAddress";
            this.rbIPAddress.UseVisualStyleBackColor = true;
            this.rbIPAddress.CheckedChanged += new System.EventHandler(this.rbIPAddress_CheckedChanged);
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(135, 173);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(52, 12);
            this.lblPortNo.TabIndex = 13;
            this.lblPortNo.Text = "lblPortNo";
            // 
            // nudPortNo
            // 
            this.nudPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudPortNo.Location = new System.Drawing.Point(304, 171);
            this.nudPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortNo.Name = "nudPortNo";
            this.nudPortNo.Size = new System.Drawing.Size(66, 19);
            this.nudPortNo.TabIndex = 14;
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl1.Location = new System.Drawing.Point(266, 146);
            this.ipAddressControl1.MinimumSize = new System.Drawing.Size(104, 19);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.ReadOnly = false;
            this.ipAddressControl1.Size = new System.Drawing.Size(104, 19);
            this.ipAddressControl1.TabIndex = 12;
            // 
            // DownloadPLCProgramCommandUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ipAddressControl1);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.rbIPAddress);
            this.Controls.Add(this.rbStationNo);
            this.Controls.Add(this.cmbInterface);
            this.Controls.Add(this.nudPortNo);
            this.Controls.Add(this.nudNetworkNumber);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.lblNetworkNo);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.btnInsAccessFolder);
            this.Controls.Add(this.cmbSrcDrive);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.tbSrcPath);
            this.Controls.Add(this.lblPath);
            this.Name = "DownloadPLCProgramCommandUC";
            this.Size = new System.Drawing.Size(380, 200);
            ((System.ComponentModel.ISupportInitialize)(this.nudNetworkNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        //--------------------------------------------------

        public DownloadPLCProgramCommandUC()
        {
            // Must run first, because it creates the controls and wires the event handlers that
            // the next calls trigger.
            InitializeComponent();

            InitSrcDriveCombo();
            // Setting SelectedIndex to 0 raises cmbInterface_SelectedIndexChanged. The control
            // therefore starts in the COM1 layout, with the Ethernet inputs hidden and the network
            // number limited to GLOBAL.MaxNetworkNumber.
            InitInterfaceCombo();

            // Replaces the designer's placeholder texts, which are the control names, with
            // localized resource strings.
            InitCaption();

            // The hidden Ethernet inputs get values now, so they already hold an address when the
            // user later picks Ethernet; 2101 lies inside nudPortNo's range of 0 to 65535.
            this.IPAdress = "192.168.0.1";
            this.PortNumber = 2101;
        }

        private void InitCaption()
        {
            this.lblSource.Text = Properties.Resources.Source;
            this.lblPath.Text = Properties.Resources.Path;
            this.btnInsAccessFolder.Text = Properties.Resources.InsertAccessFolder1;
            this.lblDestination.Text = Properties.Resources.Destination;
            this.lblNetworkNo.Text = Properties.Resources.NetworkNo;
            this.lblInterface.Text = Properties.Resources.InterfaceConnectedWithPLC;
            this.rbStationNo.Text = Properties.Resources.StationNo;
            this.rbIPAddress.Text = Properties.Resources.IPAddress;
            this.lblPortNo.Text = Properties.Resources.PortNo;
        }

        private void InitSrcDriveCombo()
        {
            // Index 0 is the USB flash drive and index 1 the SD card. Drives are passed around by
            // caption through SrcDrive, and GLOBAL.GetRootDirectory maps each caption to a root.
            this.cmbSrcDrive.Items.Add(Properties.Resources.driveUSBFlashDrive);
            this.cmbSrcDrive.Items.Add(Properties.Resources.driveSDCard);
            this.cmbSrcDrive.SelectedIndex = 0;
        }

        private void InitInterfaceCombo()
        {
            // The COM entries are fixed strings, while the Ethernet entry is the localized
            // GLOBAL.Interface_Ethernet. cmbInterface_SelectedIndexChanged and RestoreToGUI
            // compare the selection against that same string.
            this.cmbInterface.Items.Add(GLOBAL.Interface_COM1);
            this.cmbInterface.Items.Add(GLOBAL.Interface_COM2);
            this.cmbInterface.Items.Add(GLOBAL.Interface_Ethernet);
            this.cmbInterface.SelectedIndex = 0;
        }

        public string SrcDrive
        {
            get { return this.cmbSrcDrive.Text; }
            set { this.cmbSrcDrive.Text = value; }
        }

        public string SrcPath
        {
            get { return this.tbSrcPath.Text; }
            set { this.tbSrcPath.Text = value; }
        }

        /// <summary>
        /// The decimal value is truncated to int. The setter throws ArgumentOutOfRangeException
        /// above the current Maximum, which is 15 under Ethernet and GLOBAL.MaxNetworkNumber
        /// otherwise.
        /// </summary>
        public int NetworkNumber
        {
            get { return (int)this.nudNetworkNumber.Value; }
            set { this.nudNetworkNumber.Value = value; }
        }

        public string InterfaceConnectedWithPLC
        {
            // Throws NullReferenceException when no item is selected; InitInterfaceCombo selects
            // one at start.
            get { return this.cmbInterface.SelectedItem.ToString(); }
            set { this.cmbInterface.SelectedItem = value; }
        }

        public string IPAdress
        {
            get { return this.ipAddressControl1.Text; }
            set { this.ipAddressControl1.Text = value; }
        }

        public int PortNumber
        {
            get { return (int)this.nudPortNo.Value; }
            set { this.nudPortNo.Value = value; }
        }

        public bool UseStationNumber
        {
            get { return this.rbStationNo.Checked; }
            // Setting this true unchecks rbIPAddress, since both radio buttons sit directly in
            // this control.
            set { this.rbStationNo.Checked = value; }
        }

        public bool UseIPAdress
        {
            get { return this.rbIPAddress.Checked; }
            set { this.rbIPAddress.Checked = value; }
        }

        //--------------------------------------------------
        // 継承メソッド
        //--------------------------------------------------
        public override void RestoreToGUI(Command command)
        {
            // command must be a DownloadPLCProgramCommand; any other Command makes each cast throw
            // InvalidCastException.
            this.SrcDrive = ((DownloadPLCProgramCommand)command).SrcDrive;
            this.SrcPath = ((DownloadPLCProgramCommand)command).SrcPath;
            // Must be restored before the address values. When the selection changes,
            // cmbInterface_SelectedIndexChanged sets the network number to 0, checks rbStationNo
            // under Ethernet and changes the network number Maximum, which would overwrite values
            // restored earlier.
            this.InterfaceConnectedWithPLC = ((DownloadPLCProgramCommand)command).DstInterfaceConnectedWithPLC;
            // Under Ethernet, DstStationNoOrIPAddress picks the mode: GLOBAL.StationNo_Checked
            // restores the network number and GLOBAL.IPAddress_Checked restores the IP address and
            // port. Any other value falls to the last branch.
            if ((this.InterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet) && 
                (((DownloadPLCProgramCommand)command).DstStationNoOrIPAddress == GLOBAL.StationNo_Checked))
            {
                this.UseStationNumber = true;
                this.NetworkNumber = ((DownloadPLCProgramCommand)command).DstNetworkNumber;
            }
            else if ((this.InterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet) && 
                (((DownloadPLCProgramCommand)command).DstStationNoOrIPAddress == GLOBAL.IPAddress_Checked))
            {
                this.UseIPAdress = true;
                this.IPAdress = ((DownloadPLCProgramCommand)command).DstIPAddress;
                this.PortNumber = ((DownloadPLCProgramCommand)command).DstPortNumber;
            }
            else
            {
                // Reached for COM1 and COM2, and for Ethernet with an unknown mode value; only the
                // network number is restored there.
                this.NetworkNumber = ((DownloadPLCProgramCommand)command).DstNetworkNumber;
            }
        }

        public override Command CreateCommand()
        {
            return new DownloadPLCProgramCommand();
        }

        public override bool OnValidate()
        {
            // The path is stripped of spaces, quotes and outer backslashes before ValidatePathPLC
            // checks it against the .zld extension. The cast chain requires this control to be
            // hosted in a CommandSettings whose Owner is a MainWindow.
            if (Validator.ValidatePathPLC(GLOBAL.TrimForPathValidation(SrcPath), GLOBAL.Ext_ZLD, this.Parent as CommandSettings, 
                ((MainWindow)(this.Parent as CommandSettings).Owner).Language) == false)
            {
                // Puts the caret back in the path box so the entry can be corrected; returning
                // false reports the failure to the caller.
                this.tbSrcPath.Focus();
                return false;
            }

            return true;
        }
        
        //------------------------------

        private void btnInsAccessFolder_Click(object sender, EventArgs e)
        {
            // Prepends the access folder and LDRDATA to whatever is typed: an AccessFolder of X
            // with the text prog.zld gives X\LDRDATA\prog.zld. A second click prepends them again.
            this.tbSrcPath.Text = (this.Parent as CommandSettings).AccessFolder + "\\" + GLOBAL.LDRDATA + "\\" +
                this.tbSrcPath.Text;
            this.tbSrcPath.Focus();
            // Moves the caret to the end of the new text rather than selecting it.
            this.tbSrcPath.Select(this.tbSrcPath.Text.Length, 0);
        }

        private void rbStationNo_CheckedChanged(object sender, EventArgs e)
        {
            // Station-number mode addresses the PLC by network number, so the IP address and port
            // inputs are disabled while the number stays editable.
            this.nudNetworkNumber.Enabled = true;
            this.ipAddressControl1.Enabled = false;
            this.lblPortNo.Enabled = false;
            this.nudPortNo.Enabled = false;
        }

        private void rbIPAddress_CheckedChanged(object sender, EventArgs e)
        {
            // IP mode addresses the PLC by IP address and port, so the network number is disabled.
            this.nudNetworkNumber.Enabled = false;
            this.ipAddressControl1.Enabled = true;
            this.lblPortNo.Enabled = true;
            this.nudPortNo.Enabled = true;
        }

        private void cmbInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every interface change clears the network number, so a number chosen for one
            // interface is not carried over to another.
            this.nudNetworkNumber.Value = 0;

            if ((string)this.cmbInterface.SelectedItem == GLOBAL.Interface_Ethernet)
            {
                this.rbStationNo.Visible = true;
                this.rbIPAddress.Visible = true;
                this.ipAddressControl1.Visible = true;
                this.lblPortNo.Visible = true;
                this.nudPortNo.Visible = true;
                // Makes station number the default Ethernet mode and runs its CheckedChanged
                // layout.
                this.rbStationNo.Checked = true;
                // Ethernet station numbers go up to 15, while COM network numbers go up to
                // GLOBAL.MaxNetworkNumber, 31.
                this.nudNetworkNumber.Maximum = 15;
            }
            else
            {
                this.rbStationNo.Visible = false;
                this.rbIPAddress.Visible = false;
                this.ipAddressControl1.Visible = false;
                this.lblPortNo.Visible = false;
                this.nudPortNo.Visible = false;
                // Re-enabled here because IP mode may have disabled it, and the radio buttons that
                // would change it are now hidden.
                this.nudNetworkNumber.Enabled = true;
                this.nudNetworkNumber.Maximum = GLOBAL.MaxNetworkNumber;
            }
        }
    }
}
