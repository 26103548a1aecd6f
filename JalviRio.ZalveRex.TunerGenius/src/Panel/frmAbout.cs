/*
 * Shows a fixed about dialog and fills its version label from the running assembly's version when
 * it is built.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates lblVersion; it replaces the
            // label's placeholder text.
            this.lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
