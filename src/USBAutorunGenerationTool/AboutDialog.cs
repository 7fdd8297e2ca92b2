/*
 * Sets the About dialog's window title, image, labels and button text from the project resources,
 * and reads the version from the running assembly.
 */
using System.Reflection;
using System.Windows.Forms;
using USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{
    /// <summary>
    /// The version dialog of Help > About.
    /// </summary>
    public partial class AboutDialog : Form
    {
        public AboutDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because it writes to the controls that call creates.
            InitCaption();
        }

        /// <summary>
        /// Resource.***を使ってテキストをセット
        /// </summary>
        private void InitCaption()
        {
            this.Text = Resources.AboutTitle;
            this.picImage.Image = Resources.USBAutorunGenerationToolImg;
            this.lblTitle.Text = Resources.AboutTitle;
            // The Version resource text, a space, then the four-part assembly version.
            this.lblVersion.Text = Resources.Version + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.lblCopyright.Text = Resources.Copyright;
            this.btnOK.Text = Resources.OK;
        }
    }
}
