/*
 * Shows a fixed-size, centered About dialog whose text is set entirely in the designer.
 */
using System;
using System.Windows.Forms;

namespace Charger_IOT_Tools.page.Help
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {

        }
    }
}
