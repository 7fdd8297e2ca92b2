namespace USBAutorunGenerationTool
{
    partial class UploadNVProjectCommandUC
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.tbDstFolderPath = new System.Windows.Forms.TextBox();
            this.cmbDstDrive = new System.Windows.Forms.ComboBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblFolderPath = new System.Windows.Forms.Label();
            this.btnInsAccessFolder = new System.Windows.Forms.Button();
            this.lblSource = new System.Windows.Forms.Label();
            this.lblMICROI = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbDstFolderPath
            // 
            this.tbDstFolderPath.Location = new System.Drawing.Point(104, 119);
            this.tbDstFolderPath.MaxLength = 248;
            this.tbDstFolderPath.Name = "tbDstFolderPath";
            this.tbDstFolderPath.Size = new System.Drawing.Size(266, 19);
            this.tbDstFolderPath.TabIndex = 3;
            // 
            // cmbDstDrive
            // 
            this.cmbDstDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDstDrive.FormattingEnabled = true;
            this.cmbDstDrive.Location = new System.Drawing.Point(104, 93);
            this.cmbDstDrive.Name = "cmbDstDrive";
            this.cmbDstDrive.Size = new System.Drawing.Size(266, 20);
            this.cmbDstDrive.TabIndex = 1;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDestination.Location = new System.Drawing.Point(12, 96);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(75, 12);
            this.lblDestination.TabIndex = 0;
            this.lblDestination.Text = "lblDestination";
            // 
            // lblFolderPath
            // 
            this.lblFolderPath.AutoSize = true;
            this.lblFolderPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFolderPath.Location = new System.Drawing.Point(12, 122);
            this.lblFolderPath.Name = "lblFolderPath";
            this.lblFolderPath.Size = new System.Drawing.Size(72, 12);
            this.lblFolderPath.TabIndex = 2;
            this.lblFolderPath.Text = "lblFolderPath";
            // 
            // btnInsAccessFolder
            // 
            this.btnInsAccessFolder.Location = new System.Drawing.Point(131, 144);
            this.btnInsAccessFolder.Name = "btnInsAccessFolder";
            this.btnInsAccessFolder.Size = new System.Drawing.Size(240, 23);
            this.btnInsAccessFolder.TabIndex = 4;
            this.btnInsAccessFolder.Text = "btnInsAccessFolder";
            this.btnInsAccessFolder.UseVisualStyleBackColor = true;
            this.btnInsAccessFolder.Click += new System.EventHandler(this.btnInsAccessFolder_Click);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(12, 6);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(52, 12);
            this.lblSource.TabIndex = 5;
            this.lblSource.Text = "lblSource";
            // 
            // lblMICROI
            // 
            this.lblMICROI.AutoSize = true;
            this.lblMICROI.Location = new System.Drawing.Point(102, 6);
            this.lblMICROI.Name = "lblMICROI";
            this.lblMICROI.Size = new System.Drawing.Size(56, 12);
            this.lblMICROI.TabIndex = 5;
            this.lblMICROI.Text = "lblMICROI";
            // 
            // UploadNVProjectCommandUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMICROI);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.btnInsAccessFolder);
            this.Controls.Add(this.tbDstFolderPath);
            this.Controls.Add(this.cmbDstDrive);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.lblFolderPath);
            this.Name = "UploadNVProjectCommandUC";
            this.Size = new System.Drawing.Size(400, 170);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbDstFolderPath;
        private System.Windows.Forms.ComboBox cmbDstDrive;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblFolderPath;
        private System.Windows.Forms.Button btnInsAccessFolder;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lblMICROI;
    }
}
