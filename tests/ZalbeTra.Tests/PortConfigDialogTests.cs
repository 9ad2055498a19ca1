namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using Welvanix.DisplayLink.CentralCore;
    using Xunit;
    using static Welvanix.DisplayLink.Inputs.ZalbeTra.Tests.WindowDriver;

    /// <summary>
    /// The Galactica and DAK RTD port dialogs, opened by the options panel's Configure Port button and
    /// answered OK, then the stored values read the way the two decoders' constructors read them. Row 3
    /// has stored options, row 4 none, so the panel's defaults must be items too.
    /// </summary>
    [Collection("Statics")]
    public class PortConfigDialogTests : StaticsTest
    {
        private static readonly ConfigStore Config = DisplayLinkCore.GetDisplayLinkCore().Config;

        private static string Key(string row, string name) => "WELVANIX Timer " + row + " " + name;

        /// <summary>
        /// Picks the protocol on rows 3 and 4 of the shown panel, clicks each row's Configure Port and
        /// presses OK in the dialog it opens. Tests begin behind the licence feature, so the test puts
        /// the two licensed protocols into the rows' lists, after the two the panel offers.
        /// </summary>
        private static void ConfigureRows(string protocol)
        {
            using (var t = new TestOwner())
            using (var form = new Form { Width = 600, Height = 400 })
            {
                var panel = new OptionPanel_General(t.Owner);
                form.Controls.Add(panel);
                form.Show();
                foreach (string row in new[] { "3", "4" })
                {
                    Ctl<ComboBox>(panel, "ComboBoxProtocol" + row).Items.AddRange(new[] { "Galactica", "DAK RTD" });
                    Ctl<CheckBox>(panel, "CheckboxTimer" + row).Checked = true;
                    Ctl<ComboBox>(panel, "ComboBoxProtocol" + row).SelectedItem = protocol;
                    Answer(f => f is Form_OmegaPortConfig || f is Form_DakRtdPortConfig, f => ((IButtonControl)f.AcceptButton).PerformClick(), () => Click(panel, "ButtonConfig" + row));
                }
            }
        }

        [Fact]
        public void GalacticaDialog_StoredOptionsRoundTripToTheDecoder()
        {
            Config.Clear();
            Config.SetValue("ZalbeTra", Key("3", "Baud"), 9600);
            Config.SetValue("ZalbeTra", Key("3", "Data Bits"), 7);
            Config.SetValue("ZalbeTra", Key("3", "Parity"), "Even");
            Config.SetValue("ZalbeTra", Key("3", "Stop Bits"), "Two");
            Config.SetValue("ZalbeTra", Key("3", "Logging"), true);
            Config.SetValue("ZalbeTra", Key("3", "Input Mode"), "Lane Order");
            Config.SetValue("ZalbeTra", Key("3", "Race Output"), "Rank Order");

            ConfigureRows("Galactica");

            Assert.Equal(9600, Config.GetValue("ZalbeTra", Key("3", "Baud"), 57600));
            Assert.Equal(7, Config.GetValue("ZalbeTra", Key("3", "Data Bits"), 8));
            Assert.Equal(Parity.Even, (Parity)Enum.Parse(typeof(Parity), Config.GetValue("ZalbeTra", Key("3", "Parity"), "None")));
            Assert.Equal(StopBits.Two, (StopBits)Enum.Parse(typeof(StopBits), Config.GetValue("ZalbeTra", Key("3", "Stop Bits"), "One")));
            Assert.True(Config.GetValue("ZalbeTra", Key("3", "Logging"), false));
            Assert.Equal("Lane Order", Config.GetValue("ZalbeTra", Key("3", "Input Mode"), "Rank Order"));
            Assert.Equal("Rank Order", Config.GetValue("ZalbeTra", Key("3", "Race Output"), "Lane Order"));

            Assert.Equal(57600, Config.GetValue("ZalbeTra", Key("4", "Baud"), 0));
            Assert.Equal(8, Config.GetValue("ZalbeTra", Key("4", "Data Bits"), 0));
            Assert.Equal(Parity.None, (Parity)Enum.Parse(typeof(Parity), Config.GetValue("ZalbeTra", Key("4", "Parity"), "")));
            Assert.Equal(StopBits.One, (StopBits)Enum.Parse(typeof(StopBits), Config.GetValue("ZalbeTra", Key("4", "Stop Bits"), "")));
            Assert.Equal("Rank Order", Config.GetValue("ZalbeTra", Key("4", "Input Mode"), ""));
            Assert.Equal("Lane Order", Config.GetValue("ZalbeTra", Key("4", "Race Output"), ""));
        }

        [Fact]
        public void DakRtdDialog_StoredOptionsRoundTripToTheDecoder()
        {
            Config.Clear();
            Config.SetValue("ZalbeTra", Key("3", "Logging"), true);
            Config.SetValue("ZalbeTra", Key("3", "Running Time"), true);
            Config.SetValue("ZalbeTra", Key("3", "OmniSport"), "6000");
            Config.SetValue("ZalbeTra", Key("3", "OSNameSource"), "DisplayLink");
            Config.SetValue("ZalbeTra", Key("3", "OSRecordSource"), "DisplayLink");

            ConfigureRows("DAK RTD");

            // DaktronicsRtdScoreboard compares with "2000" and "OmniSport"; anything else is the
            // 6000 and DisplayLink, so an empty value (nothing selected) would pass for those.
            Assert.True(Config.GetValue("ZalbeTra", Key("3", "Logging"), false));
            Assert.True(Config.GetValue("ZalbeTra", Key("3", "Running Time"), false));
            Assert.Equal("6000", Config.GetValue("ZalbeTra", Key("3", "OmniSport"), "2000"));
            Assert.Equal("DisplayLink", Config.GetValue("ZalbeTra", Key("3", "OSNameSource"), "OmniSport"));
            Assert.Equal("DisplayLink", Config.GetValue("ZalbeTra", Key("3", "OSRecordSource"), "OmniSport"));

            Assert.Equal("2000", Config.GetValue("ZalbeTra", Key("4", "OmniSport"), ""));
            Assert.Equal("OmniSport", Config.GetValue("ZalbeTra", Key("4", "OSNameSource"), ""));
            Assert.Equal("OmniSport", Config.GetValue("ZalbeTra", Key("4", "OSRecordSource"), ""));
        }
    }
}
