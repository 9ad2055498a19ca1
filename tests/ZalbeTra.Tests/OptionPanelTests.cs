using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Welvanix.DisplayLink.CentralCore;
using Xunit;
using static Welvanix.DisplayLink.Inputs.ZalbeTra.Tests.WindowDriver;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>
    /// The options panel "General". Under Mono SerialPort.GetPortNames() lists /dev/ttyS* and the like,
    /// never the COM links the ports open, so a test puts a COM name in a port list as a user would pick it.
    /// </summary>
    [Collection("Statics")]
    public class OptionPanelTests : StaticsTest
    {
        /// <summary>
        /// This is the process-wide core, so its Config and DemoMode are shared statics. The
        /// "Statics" collection keeps these tests from running at the same time.
        /// </summary>
        static readonly DisplayLinkCore Dlc = DisplayLinkCore.GetDisplayLinkCore();

        /// <summary>
        /// "unset" tells a key that was never written apart from one saved as "".
        /// </summary>
        static string Get(string key) => Dlc.Config.GetValue("ZalbeTra", key, "unset");

        static void Pick(Control panel, string combo, string item)
        {
            var box = Ctl<ComboBox>(panel, combo);
            // The name is added when absent because under Mono the list never holds COM names.
            if (!box.Items.Contains(item))
                box.Items.Add(item);
            box.SelectedItem = item;
        }

        [Fact]
        public void SaveWritesPortsAndSwitchesTheMeetManagementPort()
        {
            // Config is cleared so keys left by earlier tests cannot pass the checks below.
            Dlc.Config.Clear();
            using (var t = new TestOwner("COM45"))
            using (var pc = StandIns.PtyLine.Create("COM47"))
            using (var panel = new OptionPanel_General(t.Owner))
            {
                bool? raised = null;
                panel.OnSettingsChanged += (s, e) => raised = e.Value;
                Ctl<CheckBox>(panel, "CheckboxMeetMan").Checked = true;
                // Any edit raises OnSettingsChanged with true, which marks the panel as having
                // unsaved changes.
                Assert.True(raised);
                Assert.Equal("Click To Disable", Ctl<CheckBox>(panel, "CheckboxMeetMan").Text);
                Pick(panel, "ComboMeetMan", "COM47");
                Ctl<CheckBox>(panel, "CheckboxTimer1").Checked = true;
                Pick(panel, "ComboTimer1", "COM46");
                Pick(panel, "ComboBoxProtocol1", "WA-2/Gen7");
                Ctl<CheckBox>(panel, "CheckboxTimer2").Checked = true;   // enabled with no port: "" is saved
                // Saving ends in ZalbeTraInput.ReinitializeComPorts, behind the licence check.
                Assert.Throws<TypeInitializationException>(() => panel.SaveSettings());
                Assert.Equal(new[] { "COM47", "True" }, new[] { Get("MeetManPortName"), Get("MeetManEnabled") });
                Assert.Equal(new[] { "COM46", "WA-2/Gen7", "True" }, new[] { Get("WELVANIX Timer 1 Port"), Get("WELVANIX Timer 1 Protocol"), Get("WELVANIX Timer 1 Enabled") });
                // Timer 2 had no protocol picked, so Colorado is saved as the default.
                Assert.Equal(new[] { "", "Colorado", "True" }, new[] { Get("WELVANIX Timer 2 Port"), Get("WELVANIX Timer 2 Protocol"), Get("WELVANIX Timer 2 Enabled") });
                // Timers never touched are still written, as disabled.
                Assert.Equal("False", Get("WELVANIX Timer 4 Enabled"));
                // The port now listens on COM47: a line sent there reaches it.
                Assert.True(t.Owner.meetManComPort.PortOpen);
                t.Owner.meetManComPort.RequestStartList(3, 1);
                Assert.NotEmpty(pc.ReadAvailable(500));

                // Off: the name is kept, the port closes.
                Ctl<CheckBox>(panel, "CheckboxMeetMan").Checked = false;
                Assert.Throws<TypeInitializationException>(() => panel.SaveSettings());
                Assert.False(t.Owner.meetManComPort.PortOpen);
                Assert.Equal(new[] { "COM47", "False" }, new[] { Get("MeetManPortName"), Get("MeetManEnabled") });
            }
        }

        [Fact]
        public void RevertShowsTheStoredSettingsAndAGonePortStaysUnselected()
        {
            // This needs at least one real serial port on the machine, because First throws on an
            // empty list.
            string present = SerialPort.GetPortNames().First();
            Dlc.Config.Clear();
            Dlc.Config.SetValue("ZalbeTra", "MeetManPortName", present);
            Dlc.Config.SetValue("ZalbeTra", "MeetManEnabled", true);
            // COM99 is not among the system ports, so its combo must show no selection.
            Dlc.Config.SetValue("ZalbeTra", "WELVANIX Timer 1 Port", "COM99");
            Dlc.Config.SetValue("ZalbeTra", "WELVANIX Timer 1 Protocol", "WA-2/Gen7");
            Dlc.Config.SetValue("ZalbeTra", "WELVANIX Timer 1 Enabled", true);
            Dlc.Config.SetValue("ZalbeTra", "WELVANIX Timer 2 Port", present);
            using (var t = new TestOwner())
            using (var form = new Form { Width = 600, Height = 400 })
            {
                var panel = new OptionPanel_General(t.Owner);
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();
                bool? raised = null;
                panel.OnSettingsChanged += (s, e) => raised = e.Value;
                // The second pass shows that a revert can be followed by more edits and another
                // revert with the same result.
                for (int pass = 0; pass < 2; pass++)
                {
                    Assert.Equal(present, Ctl<ComboBox>(panel, "ComboMeetMan").Text);
                    Assert.True(Ctl<CheckBox>(panel, "CheckboxMeetMan").Checked);
                    Assert.Equal(-1, Ctl<ComboBox>(panel, "ComboTimer1").SelectedIndex);
                    Assert.Equal(SerialPort.GetPortNames(), Ctl<ComboBox>(panel, "ComboTimer1").Items.Cast<string>());
                    Assert.Equal("WA-2/Gen7", Ctl<ComboBox>(panel, "ComboBoxProtocol1").Text);
                    Assert.True(Ctl<ComboBox>(panel, "ComboTimer1").Enabled);
                    Assert.Equal(present, Ctl<ComboBox>(panel, "ComboTimer2").Text);
                    // Timer 2 is not enabled in the config, so its combo is disabled while still
                    // showing the stored port.
                    Assert.False(Ctl<ComboBox>(panel, "ComboTimer2").Enabled);
                    Ctl<CheckBox>(panel, "CheckboxTimer1").Checked = false;
                    Pick(panel, "ComboBoxProtocol1", "Colorado");
                    Ctl<CheckBox>(panel, "CheckboxMeetMan").Checked = false;
                    Assert.True(raised);
                    panel.RevertSettings();
                    // Reverting raises OnSettingsChanged again, this time with false.
                    Assert.False(raised);
                }

                // Without the licence feature only two protocols are offered and the config
                // buttons lie outside the narrowed group box.
                Assert.Equal(new[] { "Colorado", "WA-2/Gen7" }, Ctl<ComboBox>(panel, "ComboBoxProtocol3").Items.Cast<string>());
                Assert.True(Ctl<Button>(panel, "ButtonConfig3").Left >= Ctl<GroupBox>(panel, "groupBox1").Width);
                Assert.False(Ctl<Button>(panel, "ButtonConfig1").Enabled);
            }
        }

        [Fact]
        public void DemoModeLocksEveryControl()
        {
            Dlc.Config.Clear();
            Dlc.Config.SetValue("ZalbeTra", "MeetManEnabled", true);
            Dlc.Config.SetValue("ZalbeTra", "WELVANIX Timer 1 Enabled", true);
            Dlc.DemoMode = true;
            try
            {
                using (var t = new TestOwner())
                using (var panel = new OptionPanel_General(t.Owner))
                {
                    // The control's name is passed as the message so a failure names the control
                    // left enabled.
                    Assert.All(panel.GetSelfAndChildrenRecursive(panel).Where(c => c is Button || c is ComboBox || c is CheckBox), c => Assert.False(c.Enabled, c.Name));
                }
            }
            finally
            {
                // DemoMode is static on the core, so it must be reset even when an assert throws.
                Dlc.DemoMode = false;
            }
        }
    }
}
