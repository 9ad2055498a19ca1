/*
 * Holds water polo rosters for four timer slots, each slot a pair of blue and white teams, along
 * with the template data items that expose team names and logos to the display. The static
 * constructor builds both, so lookups by timer and colour work before any file is read. TeamName,
 * AthleteName and CapNumber read the shared Teams table. SaveDataToDisk writes the whole table to
 * a cache file, and LoadFromFile replaces it from that file, falling back to empty teams when the
 * contents cannot be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Welvanix.DisplayLink.Interfaces.DataInput;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /**
        This class is all static
     */
    static class PoloData
    {
        /// <summary>
        /// Keyed by codes from BuildItemCode and filled once, in the static constructor.
        /// </summary>
        private static Dictionary<string, TemplateDataItem> availableItems = new Dictionary<string, TemplateDataItem>();
        private const string cacheFileName = "PoloData.cache";
        /// <summary>
        /// The outer index is the timer (0 to 3 as built); the inner index is BLUE_TEAM or
        /// WHITE_TEAM.
        /// </summary>
        internal static List<List<PoloTeam>> Teams;

        /// <summary>
        /// Positions of the two teams within each timer's pair.
        /// </summary>
        internal const int BLUE_TEAM = 0;
        internal const int WHITE_TEAM = 1;

        public static Dictionary<string, TemplateDataItem> AvailableItems
        {
            get { return availableItems; }
        }

        /// <summary>
        /// For example, prefix "WP" and code "BAF" give "MM_WP_BAF".
        /// </summary>
        private static string BuildItemCode(string prefix, string code)
        {
            return "MM_" + prefix + "_" + code;
        }

        static PoloData()
        {
            Teams = new List<List<PoloTeam>>();

            // There is one pair for each timer index from 0 to 3. TeamName and the athlete lookups
            // index into these without checking the timer value.
            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });
            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });
            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });
            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });

            availableItems.Add(BuildItemCode("WP", "BAF"), new TemplateDataItem("Blue Team Name", false, "Water Polo", "Blue Team", false, 1, 0, 0, TemplateDataFormat.String));
            availableItems.Add(BuildItemCode("WP", "WAF"), new TemplateDataItem("White Team Name", false, "Water Polo", "White Team", false, 1, 0, 0, TemplateDataFormat.String));

            // Logo items are offered only if the TemplateLogos folder exists under the user's
            // documents folder when this class is first used. A folder created later is not picked
            // up, because this runs once.
            String logosPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DisplayLink Library"), "TemplateLogos");

            if (Directory.Exists(logosPath))
            {
                availableItems.Add(BuildItemCode("WP", "BCF"), new TemplateDataItem("Blue Team Logo", false, "Water Polo", "Logo", false, 1, 0, 0, TemplateDataFormat.Logo));
                availableItems.Add(BuildItemCode("WP", "WCF"), new TemplateDataItem("White Team Logo", false, "Water Polo", "Logo", false, 1, 0, 0, TemplateDataFormat.Logo));
            }
            
        }

        public static string TeamName(bool isBlue, int timer)
        {
            // Name stays null until it is set, so an unnamed team gives null here, not an empty
            // string.
            return isBlue ? Teams[timer][BLUE_TEAM].Name : Teams[timer][WHITE_TEAM].Name;
        }

        /// <summary>
        /// modToUse is the athlete's position in the team's list. A position at or past the count
        /// returns an empty string; for example, position 3 in a three-athlete list gives "".
        /// </summary>
        internal static string AthleteName(bool isBlue, int modToUse, int timer)
        {
            if (isBlue)
            {
                if (modToUse < Teams[timer][BLUE_TEAM].Athletes.Count)
                    return Teams[timer][BLUE_TEAM].Athletes[modToUse].Name;
            }
            else
            {
                if (modToUse < Teams[timer][WHITE_TEAM].Athletes.Count)
                    return Teams[timer][WHITE_TEAM].Athletes[modToUse].Name;
            }

            return "";
        }

        /// <summary>
        /// Follows the same position rule as AthleteName, with the cap number formatted by
        /// int.ToString.
        /// </summary>
        internal static string CapNumber(bool isBlue, int modToUse, int timer)
        {
            if (isBlue)
            {
                if (modToUse < Teams[timer][BLUE_TEAM].Athletes.Count)
                    return Teams[timer][BLUE_TEAM].Athletes[modToUse].CapNumber.ToString();
            }
            else
            {
                if (modToUse < Teams[timer][WHITE_TEAM].Athletes.Count)
                    return Teams[timer][WHITE_TEAM].Athletes[modToUse].CapNumber.ToString();
            }

            return "";
        }

        public static void SaveDataToDisk()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
            {
                Directory.CreateDirectory(StaticData.StoredDataPath);
            }

            String filePath = Path.Combine(StaticData.StoredDataPath, cacheFileName);

            DataContractSerializer serializer = new DataContractSerializer(typeof(List<List<PoloTeam>>));

            // FileMode.Create replaces any earlier cache, and FileShare.None keeps other openers
            // out while the write runs.
            using (Stream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                serializer.WriteObject(fileStream, Teams);
            }
        }

        internal static void LoadFromFile()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
            {
                Directory.CreateDirectory(StaticData.StoredDataPath);
            }
            
            String filePath = Path.Combine(StaticData.StoredDataPath, cacheFileName);

            // If there is no cache file, Teams keeps its current contents.
            if (File.Exists(filePath))
            {
                try
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(List<List<PoloTeam>>));

                    using (Stream fileStream = File.OpenRead(filePath))
                    {
                        try
                        {
                            Teams = (List<List<PoloTeam>>)serializer.ReadObject(fileStream); 
                        }
                        catch (Exception)
                        {
                            // A file that opens but fails to deserialize resets Teams to four
                            // empty pairs, the same shape the static constructor builds.
                            Teams = new List<List<PoloTeam>>();

                            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });
                            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });
                            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });
                            Teams.Add(new List<PoloTeam> { new PoloTeam(), new PoloTeam() });
                        }
                    }
                }
                catch (Exception)
                {
                    // Reaching here means the file could not be opened or the serializer could not
                    // be built. The file is removed so the next load starts fresh, a failed delete
                    // is ignored, and Teams is left as it was.
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
    }

    [Serializable]
    class PoloTeam
    {
        public string Name;
        public List<PoloAthlete> Athletes;

        /// <summary>
        /// Starts with an empty roster, so the lookups can read Athletes.Count on a new team.
        /// </summary>
        public PoloTeam()
        {
            Athletes = new List<PoloAthlete>();
        }
    }

    [Serializable]
    class PoloAthlete
    {
        public int CapNumber;
        public string Name;
    }

}
