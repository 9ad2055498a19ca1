namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    using System.Windows.Forms;

    /// <summary>
    /// Options for a DAK RTD timer row. OptionPanel_General fills the controls from the
    /// configuration and writes them back on OK; DaktronicsRtdScoreboard treats any OmniSport
    /// value other than "2000" as a 6000, and any source other than "OmniSport" as DisplayLink.
    /// </summary>
    internal partial class Form_DakRtdPortConfig : Form
    {
        public Form_DakRtdPortConfig()
        {
            InitializeComponent();
        }
    }
}
