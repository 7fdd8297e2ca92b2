/*
 * Provides the editor panel for a copy-data command: a source drive and path, and a destination
 * drive and folder path, exposed as four string properties over the combo boxes and text boxes.
 * RestoreToGUI fills those controls from a CopyDataCommand, and OnValidate trims and checks both
 * paths before they are accepted. Each path box has a split button whose menu puts the parent
 * CommandSettings' access folder in front of the text already typed, optionally followed by a
 * fixed subfolder name. Both validation and the menu handlers assume the control's Parent is a
 * CommandSettings.
 */
using System;

using System.IO;

using System.Windows.Forms;

using USBAutorunDefinitionFileCreationTool;
using Properties = USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{
    public partial class CopyDataCommandUC : MyUserControl
    {
        /// <summary>
        /// Kept as fields so each ItemClicked handler can recognise a click on the separator of its
        /// own menu and ignore it.
        /// </summary>
        ToolStripSeparator srcDropDownSeparator;
        ToolStripSeparator dstDropDownSeparator;
        
        /// <summary>
        /// InitializeComponent must run first because every later step writes to controls it
        /// creates. The menu builders also create the separator fields that the click handlers
        /// compare against.
        /// </summary>
        public CopyDataCommandUC()
	    {
	        InitializeComponent();
            InitCaption();
            InitSrcDriveCombo();
            InitDstDriveCombo();
            InitSrcInsDropDown();
            InitDstInsDropDown();
	    }

        /// <summary>
        /// Builds the source menu: the plain access-folder entry, a separator, then eleven category
        /// entries. GetMemoryCardFolder matches each entry's text to pick a subfolder. Item text,
        /// not position, drives that choice, so an entry added here needs a matching branch there.
        /// </summary>
        void InitSrcInsDropDown()
        {
            this.srcDropDownSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.InsertAccessFolder3);
            this.sbtnSrcInsDropDown.Items.Add(this.srcDropDownSeparator);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.AlarmLogs);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.Logging);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.OperationLogs);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.ScreenSnapshots);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.Recipes);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.ImageFilesUsedOnTheMICROI);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.SoundFilesUsedOnTheMICROI);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.ProjectFiles);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.PLCProgramFiles);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.MovieFiles);
            this.sbtnSrcInsDropDown.Items.Add(Properties.Resources.RecordedMovieFiles);
        }

        /// <summary>
        /// Holds the same entries in the same order as the source menu, but with its own separator
        /// instance so each handler tests only its own.
        /// </summary>
        void InitDstInsDropDown()
        {
            this.dstDropDownSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.InsertAccessFolder3);
            this.sbtnDstInsDropDown.Items.Add(this.dstDropDownSeparator);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.AlarmLogs);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.Logging);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.OperationLogs);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.ScreenSnapshots);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.Recipes);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.ImageFilesUsedOnTheMICROI);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.SoundFilesUsedOnTheMICROI);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.ProjectFiles);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.PLCProgramFiles);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.MovieFiles);
            this.sbtnDstInsDropDown.Items.Add(Properties.Resources.RecordedMovieFiles);
        }

	    void InitCaption(){
            this.lblSource.Text = Properties.Resources.Source;
            this.lblPath.Text = Properties.Resources.Path;
            this.lblDestination.Text = Properties.Resources.Destination;
            this.lblFolderPath.Text = Properties.Resources.FolderPath;
            this.sbtnSrcInsAccessFolder.Text = Properties.Resources.InsertAccessFolder3;
            this.sbtnDstInsAccessFolder.Text = Properties.Resources.InsertAccessFolder3;
	    }

	    /// <summary>
	    /// Offers the two media choices and preselects index 0, so a new command starts on the USB
	    /// flash drive entry instead of having no selection.
	    /// </summary>
	    void InitSrcDriveCombo(){
	        cmbSrcDrive.Items.Add(Properties.Resources.driveUSBFlashDrive);
	        cmbSrcDrive.Items.Add(Properties.Resources.driveSDCard);
	        cmbSrcDrive.SelectedIndex = 0;
        }

	    /// <summary>
	    /// Uses the same two choices and the same default as the source combo.
	    /// </summary>
	    void InitDstDriveCombo(){
	        cmbDstDrive.Items.Add(Properties.Resources.driveUSBFlashDrive);
	        cmbDstDrive.Items.Add(Properties.Resources.driveSDCard);
	        cmbDstDrive.SelectedIndex = 0;
        }
	    
        /// <summary>
        /// The drive properties read and write the combo's display text, so callers exchange the
        /// localized resource string, not an index.
        /// </summary>
        public String SrcDrive
        {
            get { return cmbSrcDrive.Text; }
            set { cmbSrcDrive.Text = value; }
        }
        
        public String SrcPath
        {
            get { return tbSrcPath.Text; }
            set { tbSrcPath.Text = value; }
        }

        public String DstDrive
        {
            get { return cmbDstDrive.Text; }
            set { cmbDstDrive.Text = value; }
        }

        public String DstFolderPath
        {
            get { return tbDstFolderPath.Text; }
            set { tbDstFolderPath.Text = value; }
        }
        
        /// <summary>
        /// The passed command must be a CopyDataCommand; any other Command subtype makes the cast
        /// throw.
        /// </summary>
        public override void RestoreToGUI(Command command)
        {
            this.SrcDrive = ((CopyDataCommand)command).SrcDrive ;
            this.SrcPath = ((CopyDataCommand)command).SrcPath;
            this.DstDrive = ((CopyDataCommand)command).DstDrive;
            this.DstFolderPath = ((CopyDataCommand)command).DstFolderPath;
        }
        
        /// <summary>
        /// Returns an empty CopyDataCommand; its fields are not filled from the controls here.
        /// </summary>
        public override Command CreateCommand()
        {
            return new CopyDataCommand();
        }
        
        #region Validate
        
        /// <summary>
        /// Both paths are always checked, so every failure is reported in one pass. When both fail,
        /// the destination box ends up with focus because it is focused last. The trimmed texts are
        /// written back into the boxes whether or not validation passes. Parent must be a
        /// CommandSettings whose Owner is a MainWindow, because the message language comes from
        /// there; otherwise the casts throw.
        /// </summary>
        public override bool OnValidate()
        {
	        String tmpSourceTrimed = GLOBAL.TrimForPathValidation(SrcPath);
	        String tmpDstTrimed = GLOBAL.TrimForPathValidation(DstFolderPath);
	        bool retVal = true;
        	
	        if(!Validator.ValidateFolderPath(tmpSourceTrimed, (CommandSettings)this.Parent, ((MainWindow)((CommandSettings)this.Parent).Owner).Language)){
	        	this.tbSrcPath.Focus();
	        	retVal = false;
	        }
	        if(!Validator.ValidateFolderPath(tmpDstTrimed, (CommandSettings)this.Parent, ((MainWindow)((CommandSettings)this.Parent).Owner).Language)){
	        	this.tbDstFolderPath.Focus();
	        	retVal = false;
	        }
	        this.SrcPath = tmpSourceTrimed;
	        this.DstFolderPath = tmpDstTrimed;
	        
	        return retVal;
	    }
	    #endregion

        #region Insert access folder event handler
        /// <summary>
        /// Ignores the separator. For any other entry, the box text becomes the access-folder
        /// prefix plus its current text. The box is then focused and the caret placed at the end
        /// with nothing selected, so typing continues after the inserted path.
        /// </summary>
        private void sbtnSrcInsDropDown_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem != srcDropDownSeparator)
            {
                tbSrcPath.Text = GetMemoryCardFolder(e.ClickedItem.Text, tbSrcPath.Text);
                tbSrcPath.Focus();
                tbSrcPath.Select(tbSrcPath.Text.Length, 0);
            }
        }

        private void sbtnDstInsDropDown_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem != dstDropDownSeparator)
            {
                tbDstFolderPath.Text = GetMemoryCardFolder(e.ClickedItem.Text, tbDstFolderPath.Text);
                tbDstFolderPath.Focus();
                tbDstFolderPath.Select(tbDstFolderPath.Text.Length, 0);
            }
        }

        /// <summary>
        /// Compares the clicked text with each resource string in turn and returns AccessFolder,
        /// the matching subfolder and the existing text joined with backslashes. Example: with
        /// AccessFolder "A" and the box holding "data.csv", the Recipes entry gives
        /// "A\RECIPE\data.csv". Text that matches no category reaches the final branch, which gives
        /// the plain result "A\data.csv". Existing text is never removed, so repeated clicks keep
        /// adding prefixes.
        /// </summary>
        string GetMemoryCardFolder(String TextOfContext, String TextOfTarget)
        {
            if (TextOfContext == Properties.Resources.menuInsertAccessFolder)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.AlarmLogs)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "ALARMLOG" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.Logging)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "DATALOG" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.OperationLogs)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "OPERATIONLOG" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.ScreenSnapshots)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "CAPTURE" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.Recipes)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "RECIPE" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.ImageFilesUsedOnTheMICROI)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "PICTURE" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.SoundFilesUsedOnTheMICROI)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "SOUND" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.ProjectFiles)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "NVDATA" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.PLCProgramFiles)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "LDRDATA" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.MovieFiles)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "MOVIE" + "\\" + TextOfTarget;
            else if (TextOfContext == Properties.Resources.RecordedMovieFiles)
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + "RECORD" + "\\" + TextOfTarget;
            else
                return ((CommandSettings)(Parent)).AccessFolder + "\\" + TextOfTarget;
        }
        #endregion
    }
}
