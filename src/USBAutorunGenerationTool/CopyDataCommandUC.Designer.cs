namespace USBAutorunGenerationTool
{
    partial class CopyDataCommandUC
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyDataCommandUC));
            this.lblSource = new System.Windows.Forms.Label();
            this.cmbSrcDrive = new System.Windows.Forms.ComboBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.tbSrcPath = new System.Windows.Forms.TextBox();
            this.sbtnSrcInsDropDown = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblDestination = new System.Windows.Forms.Label();
            this.cmbDstDrive = new System.Windows.Forms.ComboBox();
            this.lblFolderPath = new System.Windows.Forms.Label();
            this.tbDstFolderPath = new System.Windows.Forms.TextBox();
            this.sbtnDstInsDropDown = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sbtnSrcInsAccessFolder = new SplitButtonDemo.SplitButton();
            this.sbtnDstInsAccessFolder = new SplitButtonDemo.SplitButton();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            resources.ApplyResources(this.lblSource, "lblSource");
            this.lblSource.Name = "lblSource";
            // 
            // cmbSrcDrive
            // 
            this.cmbSrcDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSrcDrive.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSrcDrive, "cmbSrcDrive");
            this.cmbSrcDrive.Name = "cmbSrcDrive";
            this.cmbSrcDrive.Size = new System.Drawing.Size(270, 20);
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
            // 
            // tbSrcPath
            // 
            resources.ApplyResources(this.tbSrcPath, "tbSrcPath");
            this.tbSrcPath.Name = "tbSrcPath";
            // 
            // sbtnSrcInsDropDown
            // 
            this.sbtnSrcInsDropDown.Name = "contextMenuStrip1";
            this.sbtnSrcInsDropDown.ShowImageMargin = false;
            this.sbtnSrcInsDropDown.ShowItemToolTips = false;
            resources.ApplyResources(this.sbtnSrcInsDropDown, "sbtnSrcInsDropDown");
            this.sbtnSrcInsDropDown.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.sbtnSrcInsDropDown_ItemClicked);
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Name = "lblDestination";
            // 
            // cmbDstDrive
            // 
            this.cmbDstDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDstDrive.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDstDrive, "cmbDstDrive");
            this.cmbDstDrive.Name = "cmbDstDrive";
            this.cmbDstDrive.Size = new System.Drawing.Size(270, 20);
            // 
            // lblFolderPath
            // 
            resources.ApplyResources(this.lblFolderPath, "lblFolderPath");
            this.lblFolderPath.Name = "lblFolderPath";
            // 
            // tbDstFolderPath
            // 
            resources.ApplyResources(this.tbDstFolderPath, "tbDstFolderPath");
            this.tbDstFolderPath.Name = "tbDstFolderPath";
            // 
            // sbtnDstInsDropDown
            // 
            this.sbtnDstInsDropDown.Name = "contextMenuStrip1";
            this.sbtnDstInsDropDown.ShowImageMargin = false;
            this.sbtnDstInsDropDown.ShowItemToolTips = false;
            resources.ApplyResources(this.sbtnDstInsDropDown, "sbtnDstInsDropDown");
            this.sbtnDstInsDropDown.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.sbtnDstInsDropDown_ItemClicked);
            // 
            // sbtnSrcInsAccessFolder
            // 
            this.sbtnSrcInsAccessFolder.AlwaysDropDown = true;
            resources.ApplyResources(this.sbtnSrcInsAccessFolder, "sbtnSrcInsAccessFolder");
            this.sbtnSrcInsAccessFolder.ContextMenuStrip = this.sbtnSrcInsDropDown;
            this.sbtnSrcInsAccessFolder.Name = "sbtnSrcInsAccessFolder";
            this.sbtnSrcInsAccessFolder.UseVisualStyleBackColor = true;
            // 
            // sbtnDstInsAccessFolder
            // 
            this.sbtnDstInsAccessFolder.AlwaysDropDown = true;
            resources.ApplyResources(this.sbtnDstInsAccessFolder, "sbtnDstInsAccessFolder");
            this.sbtnDstInsAccessFolder.ContextMenuStrip = this.sbtnDstInsDropDown;
            this.sbtnDstInsAccessFolder.Name = "sbtnDstInsAccessFolder";
            this.sbtnDstInsAccessFolder.UseVisualStyleBackColor = true;
            // 
            // CopyDataCommandUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSrcDrive);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.sbtnSrcInsAccessFolder);
            this.Controls.Add(this.tbSrcPath);
            this.Controls.Add(this.sbtnDstInsAccessFolder);
            this.Controls.Add(this.tbDstFolderPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.cmbDstDrive);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.lblFolderPath);
            this.Name = "CopyDataCommandUC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.ComboBox cmbSrcDrive;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox tbSrcPath;
        private SplitButtonDemo.SplitButton sbtnSrcInsAccessFolder;
        private System.Windows.Forms.ContextMenuStrip sbtnSrcInsDropDown;
        private SplitButtonDemo.SplitButton sbtnDstInsAccessFolder;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.ComboBox cmbDstDrive;
        private System.Windows.Forms.Label lblFolderPath;
        private System.Windows.Forms.TextBox tbDstFolderPath;
        private System.Windows.Forms.ContextMenuStrip sbtnDstInsDropDown;
    }
}
