using System;
using System.Windows.Forms;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// Display options for a scrolled or paged list (leaderboard, team scores, results). The
    /// caller fills the controls, shows the dialog and reads them back on OK; nothing is stored
    /// here.
    /// </summary>
    internal partial class Form_ScoresResultOptions : Form
    {
        public Form_ScoresResultOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the name format choice; only lists that carry athlete names use it.
        /// </summary>
        internal bool ShowNameFormat
        {
            set
            {
                this.ComboBoxNameFormat.Visible = value;
                this.LabelNameFormat.Visible = value;
            }
        }
    }
}
