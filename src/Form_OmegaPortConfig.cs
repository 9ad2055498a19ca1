namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    using System.Windows.Forms;

    /// <summary>
    /// Port options for a Galactica timer row. OptionPanel_General fills the controls from the
    /// configuration and writes them back on OK, so the combo items are the values it stores:
    /// boxed ints for baud rate and data bits, Parity and StopBits values, and strings for the
    /// two order combos.
    /// </summary>
    internal partial class Form_OmegaPortConfig : Form
    {
        public Form_OmegaPortConfig()
        {
            InitializeComponent();
        }
    }
}
