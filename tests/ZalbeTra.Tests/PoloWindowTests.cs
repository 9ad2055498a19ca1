using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welvanix.DisplayLink.Inputs.ZalbeTra.Tests.WindowDriver;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    [Collection("Statics")]
    public class PoloWindowTests : StaticsTest
    {
        [Fact]
        public void Polo_TeamNamesPerTimer_SaveClearAndClearAll()
        {
            // There are four timers with two teams each, indexed by PoloData.BLUE_TEAM and
            // WHITE_TEAM.
            PoloData.Teams = Enumerable.Range(0, 4).Select(i => new List<PoloTeam> { new PoloTeam(), new PoloTeam() }).ToList();
            PoloData.Teams[0][PoloData.BLUE_TEAM].Name = "Sharks";
            PoloData.Teams[2][PoloData.WHITE_TEAM].Name = "Rays";
            using (var t = new TestOwner("", "COM85", "", "COM87"))
            using (var form = new Form_Polo(t.Owner))
            {
                form.Show();
                Application.DoEvents();
                // The order is blue then white for timers 1 to 4, which matches the arrays
                // asserted below.
                string[] Boxes() => Enumerable.Range(1, 4).SelectMany(n => new[] { "TextBoxBlue" + n, "TextBoxWhite" + n }).Select(b => Ctl<TextBox>(form, b).Text).ToArray();
                // With these owner ports only the groups for timers 1 and 3 are enabled.
                Assert.Equal(new[] { true, false, true, false }, Enumerable.Range(1, 4).Select(n => Ctl<GroupBox>(form, "GroupTeamsTimer" + n).Enabled));
                Assert.Equal(new[] { "Sharks", "", "", "", "", "Rays", "", "" }, Boxes());

                Ctl<TextBox>(form, "TextBoxWhite1").Text = "Eels";
                // Clearing a timer changes only its boxes, and PoloData is untouched until Save.
                Click(form, "ButtonClear3");
                Assert.Equal(new[] { "Sharks", "Eels", "", "", "", "", "", "" }, Boxes());
                Assert.Equal("Rays", PoloData.TeamName(false, 2));   // not before Save
                Click(form, "ButtonSaveAndSend");
                Assert.Equal(new[] { "Sharks", "Eels", "" }, new[] { PoloData.TeamName(true, 0), PoloData.TeamName(false, 0), PoloData.TeamName(false, 2) });

                Click(form, "ButtonClearAll");
                Assert.All(Boxes(), b => Assert.Equal("", b));
                // Clear All empties the boxes only, so the stored names stay until the next Save.
                Assert.Equal("Sharks", PoloData.TeamName(true, 0));
            }
        }
    }
}
