namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using Welvanix.DisplayLink.CentralCore;
    using Xunit;

    [CollectionDefinition("PortConfig", DisableParallelization = true)]
    public class PortConfigCollection { }

    /// <summary>
    /// The Galactica and DAK RTD port dialogs, filled and read back the way
    /// OptionPanel_General.ButtonConfig_Click does (the panel itself cannot be built yet), then
    /// the stored values read the way the two decoders' constructors read them. Row 3 has stored
    /// options, row 4 none, so the panel's defaults must be items too.
    /// </summary>
    [Collection("PortConfig")]
    public class PortConfigDialogTests
    {
        private static readonly ConfigStore Config = DisplayLinkCore.GetDisplayLinkCore().Config;

        private static string Key(string row, string name) => "WELVANIX Timer " + row + " " + name;

        /// <summary>Shows the dialog modally and presses its OK button.</summary>
        private static DialogResult PressOK(Form form)
        {
            form.Shown += (s, e) => ((IButtonControl)form.AcceptButton).PerformClick();
            return form.ShowDialog();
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

            foreach (string row in new[] { "3", "4" })
            {
                using (var form = new Form_OmegaPortConfig())
                {
                    form.ComboBoxBaudRate.SelectedItem = Config.GetValue("ZalbeTra", Key(row, "Baud"), 57600);
                    form.ComboBoxDataBits.SelectedItem = Config.GetValue("ZalbeTra", Key(row, "Data Bits"), 8);
                    form.ComboBoxParity.SelectedItem = (Parity)Enum.Parse(typeof(Parity), Config.GetValue("ZalbeTra", Key(row, "Parity"), "None"));
                    form.ComboBoxStopBits.SelectedItem = (StopBits)Enum.Parse(typeof(StopBits), Config.GetValue("ZalbeTra", Key(row, "Stop Bits"), "One"));
                    form.CheckBoxLoggingEnabled.Checked = Config.GetValue("ZalbeTra", Key(row, "Logging"), false);
                    form.ComboBoxInputMode.SelectedItem = Config.GetValue("ZalbeTra", Key(row, "Input Mode"), "Rank Order");
                    form.ComboBoxRaceOutput.SelectedItem = Config.GetValue("ZalbeTra", Key(row, "Race Output"), "Lane Order");
                    Assert.Equal(DialogResult.OK, PressOK(form));
                    Config.SetValue("ZalbeTra", Key(row, "Baud"), form.ComboBoxBaudRate.SelectedItem);
                    Config.SetValue("ZalbeTra", Key(row, "Data Bits"), form.ComboBoxDataBits.SelectedItem);
                    Config.SetValue("ZalbeTra", Key(row, "Parity"), form.ComboBoxParity.SelectedItem.ToString());
                    Config.SetValue("ZalbeTra", Key(row, "Stop Bits"), form.ComboBoxStopBits.SelectedItem.ToString());
                    Config.SetValue("ZalbeTra", Key(row, "Logging"), form.CheckBoxLoggingEnabled.Checked);
                    Config.SetValue("ZalbeTra", Key(row, "Input Mode"), form.ComboBoxInputMode.SelectedItem);
                    Config.SetValue("ZalbeTra", Key(row, "Race Output"), form.ComboBoxRaceOutput.SelectedItem);
                }
            }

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

            foreach (string row in new[] { "3", "4" })
            {
                using (var form = new Form_DakRtdPortConfig())
                {
                    form.CheckBoxLoggingEnabled.Checked = Config.GetValue("ZalbeTra", Key(row, "Logging"), false);
                    form.CheckBoxRunningTimeInLanes.Checked = Config.GetValue("ZalbeTra", Key(row, "Running Time"), false);
                    form.ComboBoxOmniSport.SelectedItem = Config.GetValue("ZalbeTra", Key(row, "OmniSport"), "2000");
                    form.ComboBoxNameSource.SelectedItem = Config.GetValue("ZalbeTra", Key(row, "OSNameSource"), "OmniSport");
                    form.ComboBoxRecordSource.SelectedItem = Config.GetValue("ZalbeTra", Key(row, "OSRecordSource"), "OmniSport");
                    Assert.Equal(DialogResult.OK, PressOK(form));
                    Config.SetValue("ZalbeTra", Key(row, "Logging"), form.CheckBoxLoggingEnabled.Checked);
                    Config.SetValue("ZalbeTra", Key(row, "Running Time"), form.CheckBoxRunningTimeInLanes.Checked);
                    Config.SetValue("ZalbeTra", Key(row, "OmniSport"), form.ComboBoxOmniSport.SelectedItem);
                    Config.SetValue("ZalbeTra", Key(row, "OSNameSource"), form.ComboBoxNameSource.SelectedItem);
                    Config.SetValue("ZalbeTra", Key(row, "OSRecordSource"), form.ComboBoxRecordSource.SelectedItem);
                }
            }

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
