using System.Windows.Forms;
using JalviRio.ZalveRex.TunerGenius.Classes;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// Shows a set of read-only items in a property grid, one row per item, grouped by category.
    /// </summary>
    public partial class frmProperties : Form
    {
        public frmProperties(string title, InfoNetwork items)
        {
            InitializeComponent();
            this.Text = title;
            this.propertyGrid.SelectedObject = items;
        }
    }
}
