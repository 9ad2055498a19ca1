using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Interfaces.DataInput;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// One results row: a swimmer from the meet manager's results, or a diver on a Gen7
    /// leaderboard (the whole name in LastName).
    /// </summary>
    [Serializable]
    internal class SwimmingResult
    {
        public string Rank { get; set; }
        public string Time { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Age { get; set; }
        public string Team { get; set; }
    }

    /// <summary>
    /// The rows of one results list with its title and official tag. Writers on other threads lock
    /// the list while they clear and refill it.
    /// </summary>
    [Serializable]
    internal class SwimmingResultList : List<SwimmingResult>
    {
        public string Title { get; set; } = "";
        public string OfficialTag { get; set; } = "";
        public NameFormat NameFormat { get; set; }

        /// <summary>
        /// The name of row index in NameFormat, as SwimmingData.GetName builds it: the comma is
        /// dropped when there is no first name (relays), so "Smith, Ann" or "Relay A".
        /// </summary>
        public string GetName(int index)
        {
            var lastName = this[index].LastName ?? string.Empty;
            var firstName = this[index].FirstName ?? string.Empty;
            var comma = string.IsNullOrEmpty(firstName) ? "" : ",";

            switch (NameFormat)
            {
                case NameFormat.FirstNameOnly:
                    return firstName.Trim();
                case NameFormat.LastNameFirstName:
                    return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{2} {1}", lastName, firstName, comma)).Trim();
                case NameFormat.FirstNameLastName:
                    return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", firstName, lastName)).Trim();
                case NameFormat.FirstInitLastName:
                    return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", firstName.SafeSubString(0, 1), lastName)).Trim();
                case NameFormat.FirstNameLastInit:
                    return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", firstName, lastName.SafeSubString(0, 1))).Trim();
                case NameFormat.LastNameFirstInitial:
                    return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{2} {1}", lastName, firstName.SafeSubString(0, 1), comma)).Trim();
                default:
                    return lastName.Trim();
            }
        }
    }

    /// <summary>
    /// The meet manager's results shown by the MM_SR_* items. Results is one long-lived list that
    /// the meet-management link and the cache load clear and refill; a timer scrolls or pages it
    /// as TeamScores does for team scores.
    /// </summary>
    static class SwimmingResults
    {
        const string cacheFileName = "SwimmingResults.cache";

        internal static readonly SwimmingResultList Results = new SwimmingResultList();

        readonly static ResultsScroll display = new ResultsScroll(() => Results.Count);
        readonly static DisplayLinkCore dlc = DisplayLinkCore.GetDisplayLinkCore();

        // The key is the item code built with the "BuildItemCode" method.
        readonly static Dictionary<string, TemplateDataItem> availableItems = new Dictionary<string, TemplateDataItem>();

        static SwimmingResults()
        {
            availableItems.Add(BuildItemCode("SR", "TI"), new TemplateDataItem("Title", false, "Results", "Results", false));
            availableItems.Add(BuildItemCode("SR", "OFF"), new TemplateDataItem("Official Tag", false, "Results", "Official", false));
            availableItems.Add(BuildItemCode("SR", "R"), new TemplateDataItem("Rank", true, "Results", "", true, 1, 0, 0, TemplateDataFormat.Integral));
            availableItems.Add(BuildItemCode("SR", "N"), new TemplateDataItem("Name", true, "Results", "Name", true));
            availableItems.Add(BuildItemCode("SR", "A"), new TemplateDataItem("Age", true, "Results", "99", false));
            availableItems.Add(BuildItemCode("SR", "TM"), new TemplateDataItem("Team", true, "Results", "Team", true));
            availableItems.Add(BuildItemCode("SR", "T"), new TemplateDataItem("Time", true, "Results", "00:00.00", false));
            // As in the other tables, the logo item exists only if the TemplateLogos folder exists
            // when the type is first used.
            if (Directory.Exists(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DisplayLink Library"), "TemplateLogos")))
                availableItems.Add(BuildItemCode("SR", "CF"), new TemplateDataItem("Team Logo", true, "Results", "Logo", true, 1, 0, 0, TemplateDataFormat.Picture));

            InitSettings();
        }

        public static Dictionary<string, TemplateDataItem> AvailableItems
        {
            get { return availableItems; }
        }

        static string BuildItemCode(string prefix, string code)
        {
            return "MM_" + prefix + "_" + code;
        }

        /// <summary>
        /// Reads section "SwimmingResults": DisplayTime, DisplayMode, CutOff, ItemCount (as
        /// TeamScores) and NameFormat (the NameFormat value, 0 = last name only).
        /// </summary>
        static internal void InitSettings()
        {
            display.InitSettings("SwimmingResults", "");
            Results.NameFormat = (NameFormat)dlc.Config.GetValue("SwimmingResults", "NameFormat", 0);
        }

        public static void Shutdown()
        {
            display.Shutdown();
        }

        public static int TranslateModule(int modIn)
        {
            return display.TranslateModule(modIn);
        }

        public static void SaveDataToDisk()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
                Directory.CreateDirectory(StaticData.StoredDataPath);

            var cachePath = Path.Combine(StaticData.StoredDataPath, cacheFileName);
            var formatter = new BinaryFormatter();
            using (Stream stream = new FileStream(cachePath, FileMode.Create, FileAccess.Write, FileShare.None))
            lock (Results)
            {
                formatter.Serialize(stream, Results.Title ?? "");
                formatter.Serialize(stream, Results.OfficialTag ?? "");
                formatter.Serialize(stream, Results.ToArray());
            }
        }

        /// <summary>
        /// Refills Results in place, so the windows and items that hold it see the loaded rows. A
        /// missing file leaves it empty; a cache that cannot be read is deleted.
        /// </summary>
        internal static void LoadFromFile()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
                Directory.CreateDirectory(StaticData.StoredDataPath);

            var cachePath = Path.Combine(StaticData.StoredDataPath, cacheFileName);
            lock (Results)
            {
                Results.Clear();
                Results.Title = "";
                Results.OfficialTag = "";
                if (File.Exists(cachePath))
                {
                    try
                    {
                        var formatter = new BinaryFormatter { Binder = new CacheSerializationBinder() };
                        using (Stream stream = File.OpenRead(cachePath))
                        {
                            var title = (string)formatter.Deserialize(stream);
                            var officialTag = (string)formatter.Deserialize(stream);
                            Results.AddRange((SwimmingResult[])formatter.Deserialize(stream));
                            Results.Title = title;
                            Results.OfficialTag = officialTag;
                        }
                    }
                    catch (Exception)
                    {
                        Results.Clear();
                        try { File.Delete(cachePath); }
                        catch (Exception) { }
                    }
                }
            }
        }
    }
}
