namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    using System.Windows.Forms;

    /// <summary>
    /// Edits the meet's four record tags. Form_Swimming fills the text boxes and reads them back
    /// on OK.
    /// </summary>
    internal partial class Form_EditRecordTags : Form
    {
        public Form_EditRecordTags()
        {
            InitializeComponent();
        }
    }
}
