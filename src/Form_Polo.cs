/*
 * Edits the Blue and White team names for four timers, kept in the shared static PoloData.Teams,
 * where index 0 to 3 matches Timer #1 to #4 and PoloData.BLUE_TEAM and PoloData.WHITE_TEAM pick
 * the team slot. Load enables each timer's group from the owner's matching scoreboard input and
 * fills the text boxes from PoloData. The Clear buttons only empty text boxes, so PoloData keeps
 * its names until Save and Send copies all eight boxes back.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    partial class Form_Polo : DockContent
    {
        /// <summary>
        /// Read only in Form_Polo_Load, which indexes scoreboardInputs 0 to 3, so the owner needs
        /// at least four inputs.
        /// </summary>
        ZalbeTraInput owner;

        public Form_Polo(ZalbeTraInput owner)
        {
            this.owner = owner;
            InitializeComponent();
        }

        /// <summary>
        /// All eight names are written, including those in disabled groups; for example, Clear All
        /// followed by this button stores empty names for a timer whose port was closed.
        /// </summary>
        private void ButtonSaveAndSend_Click(object sender, System.EventArgs e)
        {
            PoloData.Teams[0][PoloData.BLUE_TEAM].Name = TextBoxBlue1.Text;
            PoloData.Teams[0][PoloData.WHITE_TEAM].Name = TextBoxWhite1.Text;

            PoloData.Teams[1][PoloData.BLUE_TEAM].Name = TextBoxBlue2.Text;
            PoloData.Teams[1][PoloData.WHITE_TEAM].Name = TextBoxWhite2.Text;

            PoloData.Teams[2][PoloData.BLUE_TEAM].Name = TextBoxBlue3.Text;
            PoloData.Teams[2][PoloData.WHITE_TEAM].Name = TextBoxWhite3.Text;

            PoloData.Teams[3][PoloData.BLUE_TEAM].Name = TextBoxBlue4.Text;
            PoloData.Teams[3][PoloData.WHITE_TEAM].Name = TextBoxWhite4.Text;
        }

        private void Form_Polo_Load(object sender, System.EventArgs e)
        {
            // Each group's Enabled state is taken from PortOpen only when Load fires, so a port
            // that opens or closes afterwards does not change it.
            if (owner.scoreboardInputs[0].PortOpen)
                GroupTeamsTimer1.Enabled = true;
            else GroupTeamsTimer1.Enabled = false;

            if (owner.scoreboardInputs[1].PortOpen)
                GroupTeamsTimer2.Enabled = true;
            else GroupTeamsTimer2.Enabled = false;

            if (owner.scoreboardInputs[2].PortOpen)
                GroupTeamsTimer3.Enabled = true;
            else GroupTeamsTimer3.Enabled = false;

            if (owner.scoreboardInputs[3].PortOpen)
                GroupTeamsTimer4.Enabled = true;
            else GroupTeamsTimer4.Enabled = false;

            // Boxes show the names last stored in PoloData, not edits that were never saved.
            TextBoxBlue1.Text = PoloData.Teams[0][PoloData.BLUE_TEAM].Name;
            TextBoxWhite1.Text = PoloData.Teams[0][PoloData.WHITE_TEAM].Name;

            TextBoxBlue2.Text = PoloData.Teams[1][PoloData.BLUE_TEAM].Name;
            TextBoxWhite2.Text = PoloData.Teams[1][PoloData.WHITE_TEAM].Name;

            TextBoxBlue3.Text = PoloData.Teams[2][PoloData.BLUE_TEAM].Name;
            TextBoxWhite3.Text = PoloData.Teams[2][PoloData.WHITE_TEAM].Name;

            TextBoxBlue4.Text = PoloData.Teams[3][PoloData.BLUE_TEAM].Name;
            TextBoxWhite4.Text = PoloData.Teams[3][PoloData.WHITE_TEAM].Name;
        }

        private void ButtonClear1_Click(object sender, System.EventArgs e)
        {
            TextBoxBlue1.Text = string.Empty;
            TextBoxWhite1.Text = string.Empty;
        }

        private void ButtonClear2_Click(object sender, System.EventArgs e)
        {
            TextBoxBlue2.Text = string.Empty;
            TextBoxWhite2.Text = string.Empty;
        }

        private void ButtonClear3_Click(object sender, System.EventArgs e)
        {
            TextBoxBlue3.Text = string.Empty;
            TextBoxWhite3.Text = string.Empty;
        }

        private void ButtonClear4_Click(object sender, System.EventArgs e)
        {
            TextBoxBlue4.Text = string.Empty;
            TextBoxWhite4.Text = string.Empty;
        }

        /// <summary>
        /// This also empties boxes inside disabled groups, because setting Text works on disabled
        /// controls.
        /// </summary>
        private void ButtonClearAll_Click(object sender, System.EventArgs e)
        {
            TextBoxBlue1.Text = string.Empty;
            TextBoxWhite1.Text = string.Empty;

            TextBoxBlue2.Text = string.Empty;
            TextBoxWhite2.Text = string.Empty;

            TextBoxBlue3.Text = string.Empty;
            TextBoxWhite3.Text = string.Empty;

            TextBoxBlue4.Text = string.Empty;
            TextBoxWhite4.Text = string.Empty;
        }
    }
}
