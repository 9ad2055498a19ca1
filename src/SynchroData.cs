using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Welvanix.DisplayLink.Interfaces.DataInput;
using TemplateDataItem = Welvanix.DisplayLink.Interfaces.DataInput.TemplateDataItem;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// Holds the synchro events and the pairing of display sources to events, and serves event
    /// titles and team details to templates.
    /// </summary>
    static class SynchroData
    {
        private const string cacheFileName = "SynchroData.cache";

        public static BindingList<SynchroEvent> Events = new BindingList<SynchroEvent>();
        /// <summary>
        /// Indexed by source; each value is an index into Events, -1 when cleared. LoadFromFile
        /// accepts only exactly four entries.
        /// </summary>
        public static int[] SynchroEventToTimerPairings = new int[ZalbeTraInput.NumberOfScoreboardInputs];

        private static Dictionary<string, TemplateDataItem> availableItems = new Dictionary<string, TemplateDataItem>();
        public static Dictionary<string, TemplateDataItem> AvailableItems { get { return availableItems; } }

        private static string BuildItemCode(string prefix, string code)
        {
            return $"MM_{prefix}_{code}";
        }

        static SynchroData()
        {
            // The team number is the routine number the timer shows on module 20, digits 1-2.
            availableItems.Add(BuildItemCode("SY", "ET"), new TemplateDataItem("Event Title", false, "Synchro", "Team Free Routine", false, 20, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("SY", "TM"), new TemplateDataItem("Team Name", false, "Synchro", "Team Name", false, 20, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("SY", "TA"), new TemplateDataItem("Team Abbreviation", false, "Synchro", "Abbrev", false, 20, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("SY", "AT1"), new TemplateDataItem("Athletes 1-4", false, "Synchro", "Athletes 1-4", false, 20, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("SY", "AT2"), new TemplateDataItem("Athletes 5-8", false, "Synchro", "Athletes 5-8", false, 20, 0, 2, TemplateDataFormat.PlainText));
        }

        /// <summary>
        /// index is the zero-based position of the team in the event paired with source; source
        /// must fall within the pairings array. Unpaired or out of range gives null.
        /// </summary>
        private static SynchroTeam GetTeam(int source, int index)
        {
            int slot = SynchroEventToTimerPairings[source];
            if (slot < 0 || slot >= Events.Count)
            {
                return null;
            }
            var synchroEvent = Events[slot];
            if (synchroEvent != null && index >= 0 && index < synchroEvent.Count)
            {
                return synchroEvent[index];
            }
            return null;
        }

        public static string GetTeamName(int source, int index)
        {
            return GetTeam(source, index)?.TeamName ?? string.Empty;
        }

        public static string GetTeamAbbrev(int source, int index)
        {
            return GetTeam(source, index)?.TeamAbbrev ?? string.Empty;
        }

        public static string GetTeamAth1(int source, int index)
        {
            return GetTeam(source, index)?.Athletes1 ?? string.Empty;
        }

        public static string GetTeamAth2(int source, int index)
        {
            return GetTeam(source, index)?.Athletes2 ?? string.Empty;
        }

        public static string GetEventTitle(int source)
        {
            // source must fall within the pairings array.
            int slot = SynchroEventToTimerPairings[source];
            if (slot < 0 || slot >= Events.Count || Events[slot] == null)
            {
                return string.Empty;
            }
            return Events[slot].EventTitle ?? string.Empty;
        }

        /// <summary>
        /// Every team must have teamabbrev, teamname, athletes1 and athletes2 elements; if any is
        /// missing, or the file is not well-formed XML, the import returns null and nothing is
        /// added.
        /// </summary>
        public static SynchroEvent LoadEventFromXML(string path)
        {
            SynchroEvent evt = new SynchroEvent();
            try
            {
                var element = XElement.Load(path);

                // Descendants searches at any depth; the first non-empty title wins.
                foreach (string title in (from x in element.Descendants("eventtitle") select x.Value))
                {
                    if (!string.IsNullOrEmpty(title))
                    {
                        evt.EventTitle = title;
                        break;
                    }
                }

                foreach (var teamElement in element.Descendants("synchroteam"))
                {
                    SynchroTeam team = new SynchroTeam();
                    team.TeamAbbrev = teamElement.Element("teamabbrev").Value;
                    team.TeamName = teamElement.Element("teamname").Value;
                    team.Athletes1 = teamElement.Element("athletes1").Value;
                    team.Athletes2 = teamElement.Element("athletes2").Value;
                    evt.Add(team);
                }
            }
            catch (Exception)
            {
                return null;
            }

            // A successful import is appended, so its pairing index is Events.Count - 1.
            Events.Add(evt);
            return evt;
        }

        /// <summary>
        /// Null fields are omitted rather than written empty, so the string casts in LoadFromFile
        /// restore them as null.
        /// </summary>
        public static void SaveDataToDisk()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
            {
                Directory.CreateDirectory(StaticData.StoredDataPath);
            }

            string fullPath = Path.Combine(StaticData.StoredDataPath, cacheFileName);
            var root = new XElement("synchrodata");
            foreach (var evt in Events)
            {
                // A null event is still written, as an empty element, so event positions referred
                // to by the pairings stay the same after reload.
                var eventElement = new XElement("synchroevent");
                if (evt != null)
                {
                    if (evt.EventTitle != null)
                    {
                        eventElement.Add(new XElement("eventtitle", evt.EventTitle));
                    }
                    foreach (var team in evt)
                    {
                        var teamElement = new XElement("synchroteam");
                        if (team.TeamAbbrev != null)
                        {
                            teamElement.Add(new XElement("teamabbrev", team.TeamAbbrev));
                        }
                        if (team.TeamName != null)
                        {
                            teamElement.Add(new XElement("teamname", team.TeamName));
                        }
                        if (team.Athletes1 != null)
                        {
                            teamElement.Add(new XElement("athletes1", team.Athletes1));
                        }
                        if (team.Athletes2 != null)
                        {
                            teamElement.Add(new XElement("athletes2", team.Athletes2));
                        }
                        eventElement.Add(teamElement);
                    }
                }
                root.Add(eventElement);
            }
            root.Add(new XElement("pairings", string.Join(",", SynchroEventToTimerPairings.Select(p => p.ToString(CultureInfo.InvariantCulture)))));

            // FileMode.Create truncates any previous cache.
            using (Stream stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                root.Save(stream);
            }
        }

        /// <summary>
        /// Each part of the cache falls back on its own: bad events give an empty list, bad
        /// pairings four zeros. Without a cache file the current values stay as they are.
        /// </summary>
        internal static void LoadFromFile()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
            {
                Directory.CreateDirectory(StaticData.StoredDataPath);
            }

            string fullPath = Path.Combine(StaticData.StoredDataPath, cacheFileName);
            if (File.Exists(fullPath))
            {
                try
                {
                    using (Stream stream = File.OpenRead(fullPath))
                    {
                        var root = XElement.Load(stream);

                        try
                        {
                            // Built in a separate list and assigned only when complete, so a
                            // failure part-way never leaves Events half loaded.
                            var events = new BindingList<SynchroEvent>();
                            foreach (var eventElement in root.Elements("synchroevent"))
                            {
                                var evt = new SynchroEvent();
                                evt.EventTitle = (string)eventElement.Element("eventtitle");
                                foreach (var teamElement in eventElement.Elements("synchroteam"))
                                {
                                    SynchroTeam team = new SynchroTeam();
                                    team.TeamAbbrev = (string)teamElement.Element("teamabbrev");
                                    team.TeamName = (string)teamElement.Element("teamname");
                                    team.Athletes1 = (string)teamElement.Element("athletes1");
                                    team.Athletes2 = (string)teamElement.Element("athletes2");
                                    evt.Add(team);
                                }
                                events.Add(evt);
                            }
                            Events = events;
                        }
                        catch (Exception)
                        {
                            Events = new BindingList<SynchroEvent>();
                        }

                        try
                        {
                            SynchroEventToTimerPairings = ((string)root.Element("pairings")).Split(',').Select(p => int.Parse(p, CultureInfo.InvariantCulture)).ToArray();
                            if (SynchroEventToTimerPairings.Length != ZalbeTraInput.NumberOfScoreboardInputs)
                            {
                                SynchroEventToTimerPairings = new int[ZalbeTraInput.NumberOfScoreboardInputs];
                            }
                        }
                        catch (Exception)
                        {
                            SynchroEventToTimerPairings = new int[ZalbeTraInput.NumberOfScoreboardInputs];
                        }
                    }
                }
                catch (Exception)
                {
                    // Reading failed, delete the old cache file so the same failure does not
                    // repeat at every start.
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
