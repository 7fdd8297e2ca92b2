namespace USBAutorunGenerationTool
{
    partial class CommandSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblButton = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.lblCommand = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbCommand = new System.Windows.Forms.ComboBox();
            this.uploadPLCProgramCommandUC = new UploadPLCProgramCommandUC();
            this.downloadPLCProgramUC = new DownloadPLCProgramCommandUC();
            this.uploadNVProjectCommandUC = new UploadNVProjectCommandUC();
            this.downloadNVProjectCommandUC = new DownloadNVProjectCommandUC();
            this.copyDataCommandUC = new CopyDataCommandUC();
            this.SuspendLayout();
            // 
            // lblButton
            // 
            this.lblButton.AutoSize = true;
            this.lblButton.Location = new System.Drawing.Point(12, 14);
            this.lblButton.Name = "lblButton";
            this.lblButton.Size = new System.Drawing.Size(51, 12);
            this.lblButton.TabIndex = 0;
            this.lblButton.Text = "lblButton";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(26, 35);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(40, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "lblTitle";
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(116, 35);
            this.tbTitle.Multiline = true;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(270, 47);
            this.tbTitle.TabIndex = 2;
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(26, 100);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(67, 12);
            this.lblCommand.TabIndex = 3;
            this.lblCommand.Text = "lblCommand";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 411);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cmbCommand
            // 
            this.cmbCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommand.FormattingEnabled = true;
            this.cmbCommand.Location = new System.Drawing.Point(116, 97);
            this.cmbCommand.Name = "cmbCommand";
            this.cmbCommand.Size = new System.Drawing.Size(270, 20);
            this.cmbCommand.TabIndex = 4;
            this.cmbCommand.SelectedIndexChanged += new System.EventHandler(this.cmbCommand_SelectedIndexChanged);
            // 
            // uploadPLCProgramCommandUC
            // 
            this.uploadPLCProgramCommandUC.DstDrive = "USB Flash Drive or USB2";
            this.uploadPLCProgramCommandUC.DstFolderPath = "";
            this.uploadPLCProgramCommandUC.IPAdress = "192.168.0.1";
            this.uploadPLCProgramCommandUC.Location = new System.Drawing.Point(14, 132);
            this.uploadPLCProgramCommandUC.Name = "uploadPLCProgramCommandUC";
            this.uploadPLCProgramCommandUC.PortNumber = 2101;
            this.uploadPLCProgramCommandUC.Size = new System.Drawing.Size(400, 200);
            this.uploadPLCProgramCommandUC.SrcInterfaceConnectedWithPLC = "COM1";
            this.uploadPLCProgramCommandUC.SrcNetworkNumber = 0;
            this.uploadPLCProgramCommandUC.TabIndex = 13;
            this.uploadPLCProgramCommandUC.UseIPAdress = false;
            this.uploadPLCProgramCommandUC.UseStationNumber = false;
            // 
            // downloadPLCProgramUC
            // 
            this.downloadPLCProgramUC.InterfaceConnectedWithPLC = "COM1";
            this.downloadPLCProgramUC.IPAdress = "192.168.0.1";
            this.downloadPLCProgramUC.Location = new System.Drawing.Point(14, 132);
            this.downloadPLCProgramUC.Name = "downloadPLCProgramUC";
            this.downloadPLCProgramUC.NetworkNumber = 0;
            this.downloadPLCProgramUC.PortNumber = 2101;
            this.downloadPLCProgramUC.Size = new System.Drawing.Size(400, 200);
            this.downloadPLCProgramUC.SrcDrive = "USB Flash Drive or USB2";
            this.downloadPLCProgramUC.SrcPath = "";
            this.downloadPLCProgramUC.TabIndex = 8;
            this.downloadPLCProgramUC.UseIPAdress = false;
            this.downloadPLCProgramUC.UseStationNumber = false;
            // 
            // uploadNVProjectCommandUC
            // 
            this.uploadNVProjectCommandUC.DstDrive = "USB Flash Drive or USB2";
            this.uploadNVProjectCommandUC.DstFolderPath = "";
            this.uploadNVProjectCommandUC.Location = new System.Drawing.Point(14, 132);
            this.uploadNVProjectCommandUC.Name = "uploadNVProjectCommandUC";
            this.uploadNVProjectCommandUC.Size = new System.Drawing.Size(400, 170);
            this.uploadNVProjectCommandUC.TabIndex = 9;
            // 
            // downloadNVProjectCommandUC
            // 
            this.downloadNVProjectCommandUC.CkbInitializeKeep = true;
            this.downloadNVProjectCommandUC.CkbLaddarExecute = false;
            this.downloadNVProjectCommandUC.CmbSrcDrive = "USB Flash Drive or USB2";
            this.downloadNVProjectCommandUC.Location = new System.Drawing.Point(14, 132);
            this.downloadNVProjectCommandUC.Name = "downloadNVProjectCommandUC";
            this.downloadNVProjectCommandUC.Size = new System.Drawing.Size(380, 238);
            this.downloadNVProjectCommandUC.TabIndex = 10;
            this.downloadNVProjectCommandUC.TbSrcPath = "";
            // 
            // copyDataCommandUC
            // 
            this.copyDataCommandUC.DstDrive = "USB Flash Drive or USB2";
            this.copyDataCommandUC.DstFolderPath = "";
            this.copyDataCommandUC.Location = new System.Drawing.Point(14, 132);
            this.copyDataCommandUC.Name = "copyDataCommandUC";
            this.copyDataCommandUC.Size = new System.Drawing.Size(400, 170);
            this.copyDataCommandUC.SrcDrive = "USB Flash Drive or USB2";
            this.copyDataCommandUC.SrcPath = "";
            this.copyDataCommandUC.TabIndex = 4;
            // 
            // CommandSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(411, 440);
            this.Controls.Add(this.uploadPLCProgramCommandUC);
            this.Controls.Add(this.downloadPLCProgramUC);
            this.Controls.Add(this.uploadNVProjectCommandUC);
            this.Controls.Add(this.downloadNVProjectCommandUC);
            this.Controls.Add(this.cmbCommand);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.copyDataCommandUC);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommandSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblButton;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox tbTitle;
        private CopyDataCommandUC copyDataCommandUC;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbCommand;
        private DownloadNVProjectCommandUC downloadNVProjectCommandUC;
        private UploadNVProjectCommandUC uploadNVProjectCommandUC;
        private DownloadPLCProgramCommandUC downloadPLCProgramUC;
        private UploadPLCProgramCommandUC uploadPLCProgramCommandUC;
    }
}
