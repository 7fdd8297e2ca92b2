/*
 * Provides the Windows Forms editor for a download-project command: a source drive list, a source
 * path box and five option check boxes. RestoreToGUI copies a DownloadNVProjectCommand's values
 * into the controls, and CreateCommand returns a new command of that type. OnValidate checks the
 * path and writes the trimmed path back only when it passes. Validation and the access-folder
 * button both assume Parent is a CommandSettings whose Owner is a MainWindow, and the casts throw
 * if it is not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace USBAutorunGenerationTool
{
	public class DownloadNVProjectCommandUC : MyUserControl
	{
		private IContainer components;

		private Label lblSource;

		private ComboBox cmbSrcDrive;

		private Label lblPath;

		private TextBox tbSrcPath;

		private Button btnInsAccessFolder;

		private Label lblDestination;

		private Label lblMICROI;

		private CheckBox ckbInitKeep;

		private CheckBox ckbInitAlarmLog;

		private CheckBox ckbInitDataLog;

		private CheckBox ckbInitOperationLog;

		private CheckBox ckbLaddarExecute;

		public DownloadNVProjectCommandUC()
		{
			InitializeComponent();
			InitSrcDriveCombo();
			InitCaption();
		}

		private void InitCaption()
		{
			lblSource.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.Source;
			lblPath.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.Path;
			
			btnInsAccessFolder.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.InsertAccessFolder1;
			lblDestination.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.DestinationMICROI;
			lblMICROI.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.MICROI;
			ckbInitKeep.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.InitKeep;
			ckbInitAlarmLog.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.InitAlarmLog;
			ckbInitDataLog.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.InitDataLog;
			ckbInitOperationLog.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.InitOperationLog;
			ckbLaddarExecute.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.LaddarExecute;
		}
		private void InitSrcDriveCombo()
		{
			cmbSrcDrive.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.driveUSBFlashDrive);
			cmbSrcDrive.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.driveSDCard);
			// Selecting index 0 makes the drive list start on the first entry rather than on no
			// selection.
			cmbSrcDrive.SelectedIndex = 0;
		}

		public string CmbSrcDrive
		{
			// The drive is passed as the displayed text, so it must match an entry's text to be
			// restored.
			get { return cmbSrcDrive.Text; }
			set { cmbSrcDrive.Text = value; }
		}

		public string TbSrcPath
		{
			get { return tbSrcPath.Text; }
			set { tbSrcPath.Text = value; }
		}

		public bool CkbInitializeKeep
		{
			get { return ckbInitKeep.Checked; }
			set { ckbInitKeep.Checked = value; }
		}

		public bool CkbInitializeAlarmLog
		{
			get { return ckbInitAlarmLog.Checked; }
			set { ckbInitAlarmLog.Checked = value; }
		}

		public bool CkbInitializeDataLog
		{
			get { return ckbInitDataLog.Checked; }
			set { ckbInitDataLog.Checked = value; }
		}

		public bool CkbInitializeOperationLog
		{
			get { return ckbInitOperationLog.Checked; }
			set { ckbInitOperationLog.Checked = value; }
		}

		public bool CkbLaddarExecute
		{
			get { return ckbLaddarExecute.Checked; }
			set { ckbLaddarExecute.Checked = value; }
		}

		public override void RestoreToGUI(Command command)
		{
			// The command must be a DownloadNVProjectCommand, or each cast throws
			// InvalidCastException.
			CmbSrcDrive = ((DownloadNVProjectCommand)command).SrcDrive;
			TbSrcPath = ((DownloadNVProjectCommand)command).SrcPath;
			CkbInitializeKeep = ((DownloadNVProjectCommand)command).IsInitKeep;
			CkbInitializeAlarmLog = ((DownloadNVProjectCommand)command).IsInitAlarmLog;
			CkbInitializeDataLog = ((DownloadNVProjectCommand)command).IsInitDataLog;
			CkbInitializeOperationLog = ((DownloadNVProjectCommand)command).IsInitOperationLog;
			CkbLaddarExecute = ((DownloadNVProjectCommand)command).IsLaddarExecute;
		}

		public override Command CreateCommand()
		{
			return new DownloadNVProjectCommand();
		}

		public override bool OnValidate()
		{
			string trimmedPath = GLOBAL.TrimForPathValidation(TbSrcPath);
			// Only paths with one of these two extensions are accepted.
			List<string> extensionList = new List<string> { GLOBAL.Ext_ZNV, GLOBAL.Ext_ZNX };
			string language= ((MainWindow)((CommandSettings)Parent).Owner).Language;

			if (!Validator.ValidatePathHMI(trimmedPath, extensionList, (CommandSettings)Parent, language))
			{
				// On failure the box keeps the untrimmed text and gets the focus for correction.
				tbSrcPath.Focus();
				return false;
			}
			TbSrcPath = trimmedPath;
			return true;
		}


		private void btnInsAccessFolder_Click(object sender, EventArgs e)
		{
			// Prepends to the current text: with AccessFolder "AF" and box text "p.znv" the result
			// is "AF\NVDATA\p.znv"; a second click prepends again.
			tbSrcPath.Text = ((CommandSettings)Parent).AccessFolder + "\\NVDATA\\" + tbSrcPath.Text;
			tbSrcPath.Focus();
			// Puts the caret at the end of the new text with nothing selected.
			tbSrcPath.Select(tbSrcPath.Text.Length, 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the defaults: only the keep-initialization box starts checked, and the other four
		/// start unchecked.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSource = new System.Windows.Forms.Label();
			this.cmbSrcDrive = new System.Windows.Forms.ComboBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.tbSrcPath = new System.Windows.Forms.TextBox();
			this.btnInsAccessFolder = new System.Windows.Forms.Button();
			this.lblDestination = new System.Windows.Forms.Label();
			this.lblMICROI = new System.Windows.Forms.Label();
			this.ckbInitKeep = new System.Windows.Forms.CheckBox();
			this.ckbInitAlarmLog = new System.Windows.Forms.CheckBox();
			this.ckbInitDataLog = new System.Windows.Forms.CheckBox();
			this.ckbInitOperationLog = new System.Windows.Forms.CheckBox();
			this.ckbLaddarExecute = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblSource
			// 
			this.lblSource.AutoSize = true;
			this.lblSource.Location = new System.Drawing.Point(12, 6);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(52, 12);
			this.lblSource.TabIndex = 0;
			this.lblSource.Text = "lblSource";
			// 
			// cmbSrcDrive
			// 
			this.cmbSrcDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSrcDrive.FormattingEnabled = true;
			this.cmbSrcDrive.Location = new System.Drawing.Point(104, 3);
			this.cmbSrcDrive.Name = "cmbSrcDrive";
			this.cmbSrcDrive.Size = new System.Drawing.Size(266, 20);
			this.cmbSrcDrive.TabIndex = 3;
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.Location = new System.Drawing.Point(12, 32);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(40, 12);
			this.lblPath.TabIndex = 5;
			this.lblPath.Text = "lblPath";
			// 
			// tbSrcPath
			// 
			this.tbSrcPath.Location = new System.Drawing.Point(104, 29);
			this.tbSrcPath.Name = "tbSrcPath";
			this.tbSrcPath.Size = new System.Drawing.Size(266, 19);
			this.tbSrcPath.TabIndex = 4;
			// 
			// btnInsAccessFolder
			// 
			this.btnInsAccessFolder.Location = new System.Drawing.Point(131, 54);
			this.btnInsAccessFolder.Name = "btnInsAccessFolder";
			this.btnInsAccessFolder.Size = new System.Drawing.Size(240, 23);
			this.btnInsAccessFolder.TabIndex = 5;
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
			this.lblDestination.TabIndex = 11;
			this.lblDestination.Text = "lblDestination";
			// 
			// lblMICROI
			// 
			this.lblMICROI.AutoSize = true;
			this.lblMICROI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblMICROI.Location = new System.Drawing.Point(102, 96);
			this.lblMICROI.Name = "lblMICROI";
			this.lblMICROI.Size = new System.Drawing.Size(56, 12);
			this.lblMICROI.TabIndex = 12;
			this.lblMICROI.Text = "lblMICROI";
			// 
			// ckbInitKeep
			// 
			this.ckbInitKeep.AutoSize = true;
			this.ckbInitKeep.Checked = true;
			this.ckbInitKeep.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbInitKeep.Enabled = true;
			this.ckbInitKeep.Location = new System.Drawing.Point(14, 131);
			this.ckbInitKeep.Name = "ckbInitKeep";
			this.ckbInitKeep.Size = new System.Drawing.Size(83, 16);
			this.ckbInitKeep.TabIndex = 6;
			this.ckbInitKeep.Text = "ckbInitKeep";
			this.ckbInitKeep.UseVisualStyleBackColor = true;
			// 
			// ckbInitAlarmLog
			// 
			this.ckbInitAlarmLog.AutoSize = true;
			this.ckbInitAlarmLog.Checked = false;
			this.ckbInitAlarmLog.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.ckbInitAlarmLog.Enabled = true;
			this.ckbInitAlarmLog.Location = new System.Drawing.Point(14, 153);
			this.ckbInitAlarmLog.Name = "ckbInitAlarmLog";
			this.ckbInitAlarmLog.Size = new System.Drawing.Size(90, 16);
			this.ckbInitAlarmLog.TabIndex = 7;
			this.ckbInitAlarmLog.Text = "ckbInitAlarmLog";
			this.ckbInitAlarmLog.UseVisualStyleBackColor = true;
			// 
			// ckbInitDataLog
			// 
			this.ckbInitDataLog.AutoSize = true;
			this.ckbInitDataLog.Checked = false;
			this.ckbInitDataLog.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.ckbInitDataLog.Enabled = true;
			this.ckbInitDataLog.Location = new System.Drawing.Point(14, 175);
			this.ckbInitDataLog.Name = "ckbInitDataLog";
			this.ckbInitDataLog.Size = new System.Drawing.Size(90, 16);
			this.ckbInitDataLog.TabIndex = 8;
			this.ckbInitDataLog.Text = "ckbInitDataLog";
			this.ckbInitDataLog.UseVisualStyleBackColor = true;
			// 
			// ckbInitOperationLog
			// 
			this.ckbInitOperationLog.AutoSize = true;
			this.ckbInitOperationLog.Checked = false;
			this.ckbInitOperationLog.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.ckbInitOperationLog.Enabled = true;
			this.ckbInitOperationLog.Location = new System.Drawing.Point(14, 197);
			this.ckbInitOperationLog.Name = "ckbInitOperationLog";
			this.ckbInitOperationLog.Size = new System.Drawing.Size(90, 16);
			this.ckbInitOperationLog.TabIndex = 9;
			this.ckbInitOperationLog.Text = "ckbInitOperationLog";
			this.ckbInitOperationLog.UseVisualStyleBackColor = true;
			// 
			// ckbLaddarExecute
			// 
			this.ckbLaddarExecute.AutoSize = true;
			this.ckbLaddarExecute.Enabled = true;
			this.ckbLaddarExecute.Location = new System.Drawing.Point(14, 219);
			this.ckbLaddarExecute.Name = "ckbLaddarExecute";
			this.ckbLaddarExecute.Size = new System.Drawing.Size(117, 16);
			this.ckbLaddarExecute.TabIndex = 10;
			this.ckbLaddarExecute.Text = "ckbLaddarExecute";
			this.ckbLaddarExecute.UseVisualStyleBackColor = true;
			// 
			// DownloadNVProjectCommandUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ckbLaddarExecute);
			this.Controls.Add(this.ckbInitKeep);
			this.Controls.Add(this.ckbInitAlarmLog);
			this.Controls.Add(this.ckbInitDataLog);
			this.Controls.Add(this.ckbInitOperationLog);
			this.Controls.Add(this.lblMICROI);
			this.Controls.Add(this.lblDestination);
			this.Controls.Add(this.btnInsAccessFolder);
			this.Controls.Add(this.tbSrcPath);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.cmbSrcDrive);
			this.Controls.Add(this.lblSource);
			this.Name = "DownloadNVProjectCommandUC";
			this.Size = new System.Drawing.Size(380, 243);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
