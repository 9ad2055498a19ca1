using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>Tests that change the plug-in's static data run one at a time in this collection.</summary>
    [CollectionDefinition("Statics")]
    public class StaticsCollection
    {
    }

    /// <summary>Puts back the static data a test changes; StoredDataPath is a fresh temp folder per test.</summary>
    public abstract class StaticsTest : IDisposable
    {
        /// <summary>
        /// A new Guid per instance gives each test its own folder, since xUnit builds a new
        /// instance for every test; Dispose deletes it with everything in it.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "zalbetra-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the path from before
        /// the constructor points it at the temp folder.
        /// </summary>
        private readonly string storedDataPath = StaticData.StoredDataPath;
        private readonly Meet meet = SwimmingData.CurrentMeet;
        private readonly NameFormat swFormat = SwimmingData.NameFormat, dvFormat = DivingData.NameFormat;
        private readonly NameCasing swCasing = SwimmingData.NameCasing, dvCasing = DivingData.NameCasing;
        private readonly int eventHeatSource = SwimmingData.EventHeatDataSource, nameSource = SwimmingData.NameDataSource;
        private readonly bool firstLaneOne = SwimmingData.FirstLaneOne, strike = DivingData.StrikethroughCastOut, fade = DivingData.FadeCastOut;
        private readonly int? scbLaneCount = SwimmingData.ScbFileLaneCount;
        /// <summary>
        /// Only the references are kept; Dispose puts the same list objects back, so items a test
        /// adds to or removes from these lists stay changed.
        /// </summary>
        private readonly BindingList<DivingEvent> events = DivingData.Events;
        private readonly int[] pairings = DivingData.DivingEventToTimerPairings;
        private readonly List<List<PoloTeam>> poloTeams = PoloData.Teams;
        private readonly BindingList<SynchroEvent> synchroEvents = SynchroData.Events;
        private readonly int[] synchroPairings = SynchroData.SynchroEventToTimerPairings;
        /// <summary>
        /// A key that was absent is written back as false rather than removed.
        /// </summary>
        private readonly bool cfgStrike = Config.GetValue("DivingCastOut", "Strikethrough", false), cfgFade = Config.GetValue("DivingCastOut", "Fade", false);
        /// <summary>
        /// Eight names give 16 keys, such as "OnStartEnabled" and "OnStartFile".
        /// </summary>
        private static readonly string[] autoSwitchKeys = new[] { "Start", "Reset", "Blank", "Event", "Heat", "BlankWithTime", "NextDiver", "DiverScores" }
            .SelectMany(k => new[] { "On" + k + "Enabled", "On" + k + "File" }).ToArray();
        /// <summary>
        /// Values are kept as strings; an absent key comes back as "" for a File key or "False" for
        /// an Enabled key.
        /// </summary>
        private readonly string[] autoSwitch = autoSwitchKeys.Select(k => Config.GetValue("AutoSwitch", k, k.EndsWith("File") ? "" : "False")).ToArray();

        private static ConfigStore Config => DisplayLinkCore.GetDisplayLinkCore().Config;

        protected StaticsTest()
        {
            Directory.CreateDirectory(Dir);
            // This is set before any test code runs, so everything the plug-in stores goes under
            // the test's own folder.
            StaticData.StoredDataPath = Path.Combine(Dir, "StoredData");
            SwimmingData.ScbFileLaneCount = null; // as the Swimming window does for each folder
        }

        public void Dispose()
        {
            StaticData.StoredDataPath = storedDataPath;
            SwimmingData.CurrentMeet = meet;
            SwimmingData.NameFormat = swFormat;
            SwimmingData.NameCasing = swCasing;
            SwimmingData.EventHeatDataSource = eventHeatSource;
            SwimmingData.NameDataSource = nameSource;
            SwimmingData.FirstLaneOne = firstLaneOne;
            SwimmingData.ScbFileLaneCount = scbLaneCount;
            DivingData.Events = events;
            DivingData.DivingEventToTimerPairings = pairings;
            DivingData.NameFormat = dvFormat;
            DivingData.NameCasing = dvCasing;
            DivingData.StrikethroughCastOut = strike;
            DivingData.FadeCastOut = fade;
            Config.SetValue("DivingCastOut", "Strikethrough", cfgStrike);
            Config.SetValue("DivingCastOut", "Fade", cfgFade);
            for (int i = 0; i < autoSwitchKeys.Length; i++)
                Config.SetValue("AutoSwitch", autoSwitchKeys[i], autoSwitch[i]);
            PoloData.Teams = poloTeams;
            SynchroData.Events = synchroEvents;
            SynchroData.SynchroEventToTimerPairings = synchroPairings;
            Directory.Delete(Dir, true);
        }
    }
}
