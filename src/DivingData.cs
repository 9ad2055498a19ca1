/*
 * Holds the static state for diving graphics: the list of events, a per-scoreboard-input pairing
 * to an event slot, the name style, and logo bitmaps loaded from disk. A source number indexes
 * DivingEventToTimerPairings, which gives an index into Events. The name, team, title and logo
 * getters all resolve through that pairing. SaveDataToDisk and LoadFromFile round-trip the events
 * and settings through an XML cache file, and store the two cast-out flags in the core
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Interfaces.DataInput;
using TemplateDataItem = Welvanix.DisplayLink.Interfaces.DataInput.TemplateDataItem;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    static class DivingData
    {
        /// <summary>
        /// The cache file name, combined with StaticData.StoredDataPath by both the save and load
        /// paths.
        /// </summary>
        private const string cacheFileName = "DivingData.cache";

        public static NameFormat NameFormat { get; set; }
        public static NameCasing NameCasing { get; set; }
        /// <summary>
        /// A public, reassignable field. LoadFromFile swaps in a new list, so anything still
        /// holding the old instance no longer sees updates.
        /// </summary>
        public static BindingList<DivingEvent> Events = new BindingList<DivingEvent>();
        /// <summary>
        /// Indexed by scoreboard source; each value is a slot in Events. A new array is all zeros,
        /// so every source shows the first event until it is paired.
        /// </summary>
        public static int[] DivingEventToTimerPairings = new int[ZalbeTraInput.NumberOfScoreboardInputs];

        /// <summary>
        /// Logo bitmaps keyed by image file name without extension. A diver's Team string must
        /// match one of these names exactly to get a logo.
        /// </summary>
        private static Dictionary<string, Bitmap> flagGraphics = new Dictionary<string, Bitmap>();

        [NonSerialized]
        private static Dictionary<string, TemplateDataItem> availableItems = new Dictionary<string, TemplateDataItem>();
        public static Dictionary<string, TemplateDataItem> AvailableItems { get { return availableItems; } }

        /// <summary>
        /// Abbreviations applied by ShortenTitle with case-sensitive Replace. "One " and "Three "
        /// include the space, so "One Meter" becomes "1m".
        /// </summary>
        private static readonly Dictionary<string, string> _replacements = new Dictionary<string, string>()
        {
             { "One ", "1" }, 
             { "Three ", "3" },
             { "Meter", "m" },
             { "Platform", "Plat" },
             { "Prelims", "Pre" },
             { "Semis", "Sem" },
             { "Finals", "Fin" },
             { "Consols", "Con" },
             { "Women's", "W" },
             { "Men's", "M" },
             { "Boy's", "B"},
             { "Girl's", "G" },
             { "Synchro", "Sync" }
        };
        /// <summary>
        /// These two flags are not in the XML cache; they are stored in and read from the core
        /// configuration under "DivingCastOut".
        /// </summary>
        public static bool StrikethroughCastOut { get; set; }
        public static bool FadeCastOut { get; set; }

        /// <summary>
        /// Builds the correct item code for the plugin
        /// </summary>
        /// <param name="prefix">Section Prefix</param>
        /// <param name="code">Item Code</param>
        private static string BuildItemCode(string prefix, string code)
        {
            // For example ("DV", "NM") gives "MM_DV_NM".
            return $"MM_{prefix}_{code}";
        }

        /// <summary>
        /// Loads each image in the TemplateLogos folder once, keyed by file name without extension.
        /// If two files share a name, for example a .png and a .jpg, only the first one enumerated
        /// is kept. Extensions are matched in lower case.
        /// </summary>
        private static void LoadResultGraphics()
        {
            string[] imageExtensions = { ".bmp", ".jpg", ".jpeg", ".gif", ".png" };
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DisplayLink Library");
            if (Directory.Exists(Path.Combine(folder, "TemplateLogos")))
            {
                var dir = new DirectoryInfo(Path.Combine(folder, "TemplateLogos"));
                foreach (var info in dir.GetFileSystemInfos().ToList())
                {
                    string code = Path.GetFileNameWithoutExtension(info.FullName);
                    if (imageExtensions.Contains(info.Extension.ToLowerInvariant()) && !flagGraphics.ContainsKey(code))
                    {
                        flagGraphics.Add(code, Welvanix.DisplayLink.Interfaces.DataRouter.ImageFast.FromFile(info.FullName) as Bitmap);
                    }
                }
            }
        }

        /// <summary>
        /// Registers the current, lead and overtake diver items plus the title items, then loads
        /// the logo bitmaps so the logo lookups work from the first call.
        /// </summary>
        static DivingData()
        {
            availableItems.Add(BuildItemCode("DV", "NM"), new TemplateDataItem("Current Diver Name", false, "Diving", "FullName", false, 12, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "AF"), new TemplateDataItem("Current Diver Affiliation", false, "Diving", "Aff", false, 12, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "NM_A"), new TemplateDataItem("Lead Diver Name", false, "Diving", "FullName", false, 13, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "AF_A"), new TemplateDataItem("Lead Diver Affiliation", false, "Diving", "Aff", false, 13, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "NM_B"), new TemplateDataItem("Overtake B Diver Name", false, "Diving", "FullName", false, 24, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "AF_B"), new TemplateDataItem("Overtake B Diver Affiliation", false, "Diving", "Aff", false, 24, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "NM_C"), new TemplateDataItem("Overtake C Diver Name", false, "Diving", "FullName", false, 30, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "AF_C"), new TemplateDataItem("Overtake C Diver Affiliation", false, "Diving", "Aff", false, 30, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "ET"), new TemplateDataItem("Event Title", false, "Diving", "1 Meter Springboard", false, 12, 0, 2, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "ETS"), new TemplateDataItem("Event Title (Short)", false, "Diving", "1 Meter Springboard", false, 12, 0, 2, TemplateDataFormat.PlainText));

            if (Directory.Exists(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DisplayLink Library"), "TemplateLogos")))
            {
                availableItems.Add(BuildItemCode("DV", "CF"), new TemplateDataItem("Team Logo", true, "Diving", "Logo", true, 1, 0, 0, TemplateDataFormat.ImageFileName));
            }

            // Load all standard results graphics
            LoadResultGraphics();
        }

        /// <summary>
        /// Formats the name of diver number index, counted from 0, in the event paired with source.
        /// It returns empty for an unknown source, an unpaired slot, a null event or an index out
        /// of range.
        /// </summary>
        public static string GetName(int source, int index)
        {
            string name = string.Empty;

            // The only getter that checks source against the pairing array. The others need source
            // to be a valid index.
            if (DivingEventToTimerPairings.Length <= source)
            {
                return string.Empty;
            }

            int slot = DivingEventToTimerPairings[source];
            if (slot < 0 || slot >= Events.Count)
            {
                return string.Empty;
            }
            var diveEvent = Events[slot];
            if (diveEvent == null)
            {
                name = string.Empty;
            }
            else
            {
                if (index >= 0 && index < diveEvent.Count)
                {
                    // FullNameUppercase upper-cases both names, and LastNameUppercase upper-cases
                    // only the last name. Any other casing leaves the names as entered.
                    var last = ((NameCasing == NameCasing.FullNameUppercase) || (NameCasing == NameCasing.LastNameUppercase)) ? diveEvent[index].LastName?.ToUpperInvariant() : diveEvent[index].LastName;
                    var first = (NameCasing == NameCasing.FullNameUppercase) ? diveEvent[index].FirstName?.ToUpperInvariant() : diveEvent[index].FirstName;

                    // For example, FirstInitLastName gives the first letter of the first name, a
                    // space, then the last name. LastNameFirstName gives "last, first".
                    // SynchroDiving joins the last-name and first-name fields with " / ".
                    switch (NameFormat)
                    {
                        case NameFormat.LastNameOnly:
                            name = last;
                            break;
                        case NameFormat.FirstNameOnly:
                            name = first;
                            break;
                        case NameFormat.LastNameFirstName:
                            name = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}", last, first);
                            break;
                        case NameFormat.FirstNameLastName:
                            name = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", first, last);
                            break;
                        case NameFormat.FirstInitLastName:
                            name = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", first.SafeSubString(0, 1), last);
                            break;
                        case NameFormat.FirstNameLastInit:
                            name = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", first, last.SafeSubString(0, 1));
                            break;
                        case NameFormat.LastNameFirstInitial:
                            name = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}", last, first.SafeSubString(0, 1));
                            break;
                        case NameFormat.SynchroDiving:
                            name = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} / {1}", last, first);
                            break;
                        // A NameFormat value not listed here leaves the name empty.
                        default:
                            break;
                    }
                }
                else
                {
                    name = string.Empty;
                }
            }
            return name;
        }

        /// <summary>
        /// Returns the team of diver index in the event paired with source. Null becomes empty.
        /// </summary>
        public static string GetTeam(int source, int index)
        {
            string team = string.Empty;

            int slot = DivingEventToTimerPairings[source];
            if (slot < 0 || slot >= Events.Count)
            {
                return string.Empty;
            }
            var diveEvent = Events[slot];
            if (diveEvent != null && index < diveEvent.Count && index >= 0)
            {
                team = diveEvent[index].Team;
            }
            return team ?? string.Empty;
        }

        /// <summary>
        /// Applies every abbreviation, then closes up spaces around hyphens. For example, "Women's
        /// One Meter Springboard - Finals" becomes "W 1m Springboard-Fin".
        /// </summary>
        private static string ShortenTitle(string title)
        {
            foreach (var replacement in _replacements)
            {
                title = title.Replace(replacement.Key, replacement.Value);
            }
            title = Regex.Replace(title, " *- *", "-");
            
            return title;
        }

        /// <summary>
        /// Returns the paired event's title, shortened when useShort is set. A missing slot or
        /// event gives empty.
        /// </summary>
        public static string GetEventTitle(int source, bool useShort)
        {
            string title = string.Empty;

            int slot = DivingEventToTimerPairings[source];
            if (slot < 0 || slot >= Events.Count)
            {
                return string.Empty;
            }
            var diveEvent = Events[slot];
            if (diveEvent != null)
            {
                title = diveEvent.EventTitle ?? string.Empty;
            }

            if (useShort)
            {
                return ShortenTitle(title);
            }

            return title;
        }

        /// <summary>
        /// Writes one event with its title and divers. Null names become empty elements, so every
        /// diver always has all three child elements.
        /// </summary>
        public static void SaveEventToXML(DivingEvent evt, string path)
        {
            var element = new XElement("divingevent");
            element.Add(new XElement("eventtitle", evt.EventTitle));
            foreach (var diver in evt)
            {
                element.Add(new XElement("diver", new XElement("lastname", diver.LastName), new XElement("firstname", diver.FirstName), new XElement("team", diver.Team)));
            }

            element.Save(path);
        }

        /// <summary>
        /// Reads an event file and appends the event to Events, returning it. The title is the
        /// first non-empty eventtitle element anywhere in the file.
        /// </summary>
        public static DivingEvent LoadEventFromXML(string path)
        {
            var element = XElement.Load(path);

            DivingEvent evt = new DivingEvent();
            foreach (string title in (from x in element.Descendants("eventtitle") select x.Value))
            {
                if (!string.IsNullOrEmpty(title))
                {
                    evt.EventTitle = title;
                    break;
                }
            }

            var divers = from x in element.Descendants("diver") select x;
            try
            {
                // Divers are built and added to a local event first, so a failure leaves Events
                // unchanged.
                foreach (var diverElement in divers)
                {
                    Diver diver = new Diver();
                    diver.LastName = diverElement.Element("lastname").Value;
                    diver.FirstName = diverElement.Element("firstname").Value;
                    diver.Team = diverElement.Element("team").Value;
                    evt.Add(diver);
                }
            }
            catch (Exception)
            {
                // A diver without a lastname, firstname or team child throws when its Value is
                // read. That failure is caught here, and the whole file then returns null.
                return null;
            }

            Events.Add(evt);
            return evt;
        }

        /// <summary>
        /// Saves every event, the name format, the pairings and the name casing to the cache file,
        /// then stores the cast-out flags in the core configuration.
        /// </summary>
        public static void SaveDataToDisk()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
            {
                Directory.CreateDirectory(StaticData.StoredDataPath);
            }

            string fullPath = Path.Combine(StaticData.StoredDataPath, cacheFileName);
            var root = new XElement("divingdata");
            foreach (var evt in Events)
            {
                var eventElement = new XElement("divingevent");
                // A null event is still written as an empty element so slot positions stay the
                // same on reload.
                if (evt != null)
                {
                    if (evt.EventTitle != null)
                    {
                        eventElement.Add(new XElement("eventtitle", evt.EventTitle));
                    }
                    foreach (var diver in evt)
                    {
                        var diverElement = new XElement("diver");
                        // Null fields are left out instead of written empty, so the casting reads
                        // in LoadFromFile restore them as null.
                        if (diver.LastName != null)
                        {
                            diverElement.Add(new XElement("lastname", diver.LastName));
                        }
                        if (diver.FirstName != null)
                        {
                            diverElement.Add(new XElement("firstname", diver.FirstName));
                        }
                        if (diver.Team != null)
                        {
                            diverElement.Add(new XElement("team", diver.Team));
                        }
                        eventElement.Add(diverElement);
                    }
                }
                root.Add(eventElement);
            }
            root.Add(new XElement("nameformat", NameFormat.ToString()));
            // The pairings are written as a comma list, for example slots 0, 2 and 0 give "0,2,0".
            root.Add(new XElement("pairings", string.Join(",", DivingEventToTimerPairings.Select(p => p.ToString(CultureInfo.InvariantCulture)))));
            root.Add(new XElement("namecasing", NameCasing.ToString()));

            // FileMode.Create truncates any existing cache, and FileShare.None blocks other
            // readers while writing.
            using (Stream stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                root.Save(stream);
            }

            var core = DisplayLinkCore.GetDisplayLinkCore();
            core.Config.SetValue("DivingCastOut", "Strikethrough", StrikethroughCastOut);
            core.Config.SetValue("DivingCastOut", "Fade", FadeCastOut);
        }

        /// <summary>
        /// Restores the state saved by SaveDataToDisk. Each part has its own fallback, so one bad
        /// section does not discard the others. The cast-out flags come from configuration even
        /// when no cache file exists.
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
                            var events = new BindingList<DivingEvent>();
                            foreach (var eventElement in root.Elements("divingevent"))
                            {
                                var evt = new DivingEvent();
                                // An explicit string cast on a missing element yields null rather
                                // than throwing, matching the omitted null fields.
                                evt.EventTitle = (string)eventElement.Element("eventtitle");
                                foreach (var diverElement in eventElement.Elements("diver"))
                                {
                                    Diver diver = new Diver();
                                    diver.LastName = (string)diverElement.Element("lastname");
                                    diver.FirstName = (string)diverElement.Element("firstname");
                                    diver.Team = (string)diverElement.Element("team");
                                    evt.Add(diver);
                                }
                                events.Add(evt);
                            }
                            // The parsed list replaces Events only after every event has loaded;
                            // on any failure the list becomes empty.
                            Events = events;
                        }
                        catch (Exception)
                        {
                            Events = new BindingList<DivingEvent>();
                        }

                        try
                        {
                            // A missing or unknown name format falls back to LastNameOnly.
                            NameFormat = (NameFormat)Enum.Parse(typeof(NameFormat), (string)root.Element("nameformat"));
                        }
                        catch (Exception)
                        {
                            NameFormat = NameFormat.LastNameOnly;
                        }

                        try
                        {
                            // Any unparsable entry, a missing element, or a count different from
                            // NumberOfScoreboardInputs resets every source to slot 0.
                            DivingEventToTimerPairings = ((string)root.Element("pairings")).Split(',').Select(p => int.Parse(p, CultureInfo.InvariantCulture)).ToArray();
                            if (DivingEventToTimerPairings.Length != ZalbeTraInput.NumberOfScoreboardInputs)
                            {
                                DivingEventToTimerPairings = new int[ZalbeTraInput.NumberOfScoreboardInputs];
                            }
                        }
                        catch (Exception)
                        {
                            DivingEventToTimerPairings = new int[ZalbeTraInput.NumberOfScoreboardInputs];
                        }

                        try
                        {
                            NameCasing = (NameCasing)Enum.Parse(typeof(NameCasing), (string)root.Element("namecasing"));
                        }
                        catch (Exception)
                        {
                            // A missing or unknown name casing falls back to AsEntered.
                            NameCasing = NameCasing.AsEntered;
                        }
                    }
                }
                catch (Exception)
                {
                    // Reading probably failed, delete old cache file
                    try
                    {
                        // The using block has already closed the stream when this runs, so the
                        // file can be deleted. Settings not yet reached keep their current values.
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Default false when the configuration holds no value.
            var core = DisplayLinkCore.GetDisplayLinkCore();
            StrikethroughCastOut = core.Config.GetValue<bool>("DivingCastOut", "Strikethrough", false);
            FadeCastOut = core.Config.GetValue<bool>("DivingCastOut", "Fade", false);
        }

        /// <summary>
        /// Loads the flag image with the specified code
        /// </summary>
        internal static Bitmap GetResultGraphic(string code)
        {
            // A null guard is needed because Dictionary lookups throw on a null key.
            if (code == null)
                return null;
            Bitmap graphic;
            // An unknown code leaves graphic null.
            flagGraphics.TryGetValue(code, out graphic);
            return graphic;
        }

        /// <summary>
        /// Loads the graphic assigned to a module
        /// </summary>
        internal static Bitmap GetResultGraphic(int source, int module)
        {
            Bitmap logo = null;

            int slot = DivingEventToTimerPairings[source];
            if (slot < 0 || slot >= Events.Count)
            {
                return logo;
            }

            var currentEvent = Events[slot];

            int diverIndex = module - 1;
            if (diverIndex >= 0 && diverIndex < currentEvent.Count)
            {
                string teamName = currentEvent[diverIndex].Team;
                // A diver with no team gets no logo; the lookup itself would throw on a null key.
                if (teamName == null)
                    return null;
                flagGraphics.TryGetValue(teamName, out logo);
            }

            return logo;
        }
    }
}
