/*
 * Turns competitive dive codes into readable dive names in four styles: English or Spanish, each
 * long or short. Each public method splits its input into a number part and a final position
 * letter. It then loads its vocabulary into shared static fields and calls GetDescription. That
 * method reads those fields, so it always uses the vocabulary of whichever public method ran last.
 * The static constructor also publishes the template data items that the rest of the input module
 * can bind to.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Welvanix.DisplayLink.Interfaces.DataInput;
using TemplateDataItem = Welvanix.DisplayLink.Interfaces.DataInput.TemplateDataItem;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    static class DiveDescription
    {
        /// <summary>
        /// The somersault, twist, armstand and flying words for the current style. All four are
        /// overwritten by every public description method before GetDescription reads them.
        /// </summary>
        private static string somerString;
        private static string twistString;
        private static string armstandStr;
        private static string flyingStr;

        #region Templates Data
        /// <summary>
        /// Position tables are keyed by the position letter, which is the last character of a dive
        /// code; each language and length has its own table.
        /// </summary>
        static Dictionary<char, string> longPositions = new Dictionary<char, string>() { { 'A', "Straight" }, { 'B', "Pike" }, { 'C', "Tuck" }, { 'D', "Free" } };
        static Dictionary<char, string> shortPositions = new Dictionary<char, string>() { { 'A', "Str" }, { 'B', "Pike" }, { 'C', "Tuck" }, { 'D', "Free" } };
        static Dictionary<char, string> longPositions_es = new Dictionary<char, string>() { { 'A', "Recto" }, { 'B', "Carpado" }, { 'C', "Agrupado" }, { 'D', "Libre" } };
        static Dictionary<char, string> shortPositions_es = new Dictionary<char, string>() { { 'A', "Rct" }, { 'B', "Car" }, { 'C', "Agr" }, { 'D', "Lib" } };
        /// <summary>
        /// The active position table. It is replaced by reference with one of the four tables above
        /// and is empty until a public description method runs.
        /// </summary>
        static Dictionary<char, string> positions = new Dictionary<char,string>();

        /// <summary>
        /// Group tables are keyed by a group digit. GetDescription takes that digit from the first
        /// character of the code, or from the second for twisting and armstand dives.
        /// </summary>
        static Dictionary<char, string> longGroups = new Dictionary<char, string>() { { '1', "Forward" }, { '2', "Back" }, { '3', "Reverse" }, { '4', "Inward" } };
        static Dictionary<char, string> shortGroups = new Dictionary<char, string>() { { '1', "Fwd" }, { '2', "Bck" }, { '3', "Rev" }, { '4', "Inw" } };
        static Dictionary<char, string> longGroups_es = new Dictionary<char, string>() { { '1', "Adelante" }, { '2', "Dorso" }, { '3', "Inverso" }, { '4', "Adentro" } };
        static Dictionary<char, string> shortGroups_es = new Dictionary<char, string>() { { '1', "Adl" }, { '2', "Dor" }, { '3', "Inv" }, { '4', "Adn" } };
        /// <summary>
        /// The active group table, switched the same way as positions.
        /// </summary>
        static Dictionary<char, string> groups = new Dictionary<char, string>();

        /// <summary>
        /// Filled once by the static constructor and exposed through AvailableItems; keys come from
        /// BuildItemCode.
        /// </summary>
        static Dictionary<string, TemplateDataItem> availableItems = new Dictionary<string, TemplateDataItem>();
        public static Dictionary<string, TemplateDataItem> AvailableItems { get { return availableItems; } }
        #endregion

        /// <summary>
        /// Used in place of a somersault count when the code holds exactly one half somersault, for
        /// example 101 giving "Forward Dive". Every public method resets it.
        /// </summary>
        private static string diveString = "Dive ";

        /// <summary>
        /// Fixed names for codes that the generic builder does not handle. They are keyed by the
        /// dive number plus the position letter in upper case, for example "200C", and are checked
        /// before any parsing.
        /// </summary>
        private static readonly Dictionary<string, string> NoviceSkills = new Dictionary<string, string>()
        {
            { "100A", "Front Jump Straight" },
            { "100B", "Front Jump Pike" },
            { "100C", "Front Jump Tuck" },
            { "100D", "Front Jump Free" },
            { "200A", "Back Jump Straight" },
            { "200B", "Back Jump Pike" },
            { "200C", "Back Jump Tuck" },
            { "200D", "Back Jump Free" },
            { "300A", "Reverse Jump Straight" },
            { "300B", "Reverse Jump Pike" },
            { "300C", "Reverse Jump Tuck" },
            { "300D", "Reverse Jump Free" },
            { "400A", "Inward Jump Straight" },
            { "400B", "Inward Jump Pike" },
            { "400C", "Inward Jump Tuck" },
            { "400D", "Inward Jump Free" },
            { "001A", "Forward Entry Straight" },
            { "001B", "Forward Entry Pike" },
            { "001C", "Forward Entry Tuck" },
            { "001D", "Forward Entry Free" },
            { "002A", "Back Entry Straight" },
            { "002B", "Back Entry Pike" },
            { "002C", "Back Entry Tuck" },
            { "002D", "Back Entry Free" },
            { "600A", "Armstand Dive Straight" },
        };

        /// <summary>
        /// Prefixes item keys for this class; for example ("DV", "DL") gives "SCBD_DV_DL".
        /// </summary>
        private static string BuildItemCode(string prefix, string code) => $"SCBD_{prefix}_{code}";

        /// <summary>
        /// Runs once, before the class is first used, and registers the dive-description items and
        /// the results items.
        /// </summary>
        static DiveDescription()
        {
            availableItems.Add(BuildItemCode("DV", "DL"), new TemplateDataItem("Dive Description (Long)", false, "Diving", "Forward Dive Straight", false, 16, 5, 5, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "DS"), new TemplateDataItem("Dive Description (Short)", false, "Diving", "Fwd Dive Str", false, 16, 5, 5, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "DL_ES"), new TemplateDataItem("Dive Description (Long, Spanish)", false, "Diving", "Adelante Clavado Recto", false, 16, 5, 5, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DV", "DS_ES"), new TemplateDataItem("Dive Description (Short, Spanish)", false, "Diving", "Adl Clav Rct", false, 16, 5, 5, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DR", "R"), new TemplateDataItem("Rank", true, "Gen7 Diving Results", "", true, 1, 0, 0, TemplateDataFormat.Integer));
            availableItems.Add(BuildItemCode("DR", "N"), new TemplateDataItem("Name", true, "Gen7 Diving Results", "Name", true, 1, 0, 0, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DR", "C"), new TemplateDataItem("Completed", true, "Gen7 Diving Results", "ü", false, 1, 0, 0, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DR", "TM"), new TemplateDataItem("Team", true, "Gen7 Diving Results", "Aff", true, 1, 0, 0, TemplateDataFormat.PlainText));
            availableItems.Add(BuildItemCode("DR", "SC"), new TemplateDataItem("Score", true, "Gen7 Diving Results", "9999.99", false, 1, 0, 0, TemplateDataFormat.PlainText));

            // The logo item is added only if the TemplateLogos folder under the user's Personal
            // folder exists at the moment the class initialises. A folder created later is not
            // picked up.
            if (System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "DisplayLink Library"), "TemplateLogos")))
            {
                availableItems.Add(BuildItemCode("DR", "CF"), new TemplateDataItem("Team Logo", false, "Gen7 Diving Results", "Logo", false, 1, 0, 0, TemplateDataFormat.ImageFileName));
            }
        }

        /// <summary>
        /// Builds the name from the number part, with group, somersault and twist digits, plus the
        /// position letter. It uses the active tables and words. A trace for
        /// LongDescription("107B"): number "107", somersaults 7, group "Forward", position "Pike".
        /// This gives "Forward 3½ Somersaults Pike". For "5132D": four digits mark a twisting dive,
        /// group '1' gives "Forward", 3 gives "1½ Somersaults", 2 gives "1 Twist", and the result
        /// is "Forward 1½ Somersaults 1 Twist Free".
        /// </summary>
        private static string GetDescription(string diveNumber, string divePos)
        {
            bool isTwisting = false;
            bool isArmstand = false;
            bool flying = false;

            diveNumber = diveNumber.Trim().ToUpper(CultureInfo.InvariantCulture);
            // Only three-digit and four-digit numbers are described; anything else, including an
            // empty number part, yields an empty string.
            if (diveNumber.Length < 3 || diveNumber.Length > 4)
            {
                return string.Empty;
            }

            // Upper-casing the joined code lets a lower-case position letter still match a
            // NoviceSkills entry.
            var fullSkill = (diveNumber + divePos).ToUpper(CultureInfo.InvariantCulture);
            if (NoviceSkills.ContainsKey(fullSkill))
            {
                return NoviceSkills[fullSkill];
            }

            string groupString;
            string positionString;

            int somersaults;
            int twists;

            // A four-digit number marks a twisting dive, so the fourth digit is a twist count and
            // the group moves to the second digit.
            if (diveNumber.Length == 4)
            {
                isTwisting = true;
            }
            // A leading 6 marks an armstand dive; its group is read from the second digit and
            // "flying" is never applied.
            if (diveNumber.Substring(0, 1) == "6")
            {
                isArmstand = true;
            }
            // The third digit counts half somersaults. A non-digit there gives 0 instead of an
            // exception.
            try
            {
                somersaults = int.Parse(diveNumber.Substring(2, 1), CultureInfo.InvariantCulture);
            }
            catch (System.FormatException)
            {
                somersaults = 0;
            }
            if (isTwisting)
            {
                try
                {
                    // The fourth digit counts half twists; a non-digit gives 0.
                    twists = int.Parse(diveNumber.Substring(3, 1), CultureInfo.InvariantCulture);
                }
                catch (System.FormatException)
                {
                    twists = 0;
                }
                flying = false;
            }
            else
            {
                // In a three-digit non-armstand code, a second digit of 1 means flying, for
                // example 112C gives "Forward Flying 1 Somersault Tuck".
                flying = (diveNumber.Substring(1, 1) == "1") && !isArmstand;
                twists = 0;
            }

            // The position letter is looked up as given, without upper-casing. An unknown or
            // lower-case letter leaves the position word empty instead of failing.
            if (!positions.TryGetValue(divePos[0], out positionString))
            {
                positionString = string.Empty;
            }

            string groupCode;
            if (isTwisting || isArmstand)
            {
                groupCode = diveNumber.Substring(1, 1);
            }
            else
            {
                groupCode = diveNumber.Substring(0, 1);
            }

            // An unknown group digit leaves the group word empty. Only its first character is used
            // as the key.
            if (!groups.TryGetValue(groupCode[0], out groupString))
            {
                groupString = string.Empty;
            }

            #region Build Result String
            var result = new StringBuilder();
            if (isArmstand)
            {
                result.Append(armstandStr + " ");
            }
            result.Append(groupString + " ");
            if (flying)
            {
                result.Append(flyingStr + " ");
            }
            if (somersaults == 1)
            {
                result.Append(diveString);
            }
            else
            {
                // An even count is halved and printed through the invariant culture, so 2 gives "1
                // Somersault" and 4 gives "2 Somersault", which is pluralised below.
                if ((somersaults % 2) == 0)
                {
                    result.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1} ", somersaults / 2.0, somerString));
                }
                else
                {
                    // An odd count uses integer division plus "½", so 3 gives "1½" and 7 gives
                    // "3½".
                    result.Append(string.Format(CultureInfo.InvariantCulture, "{0}½ {1} ", somersaults / 2, somerString));
                }
                // Counts above two halves get a plural: the trailing space is dropped and "s "
                // appended. So 3 becomes "1½ Somersaults ", while 2, which is exactly 1.0, stays
                // singular.
                if ((somersaults / 2.0) > 1.0)
                {
                    result.Remove(result.Length - 1, 1);
                    result.Append("s ");
                }
            }
            if (isTwisting)
            {
                if ((twists % 2) == 0)
                {
                    // Twists follow the same halving as somersaults; 2 gives "1 Twist", 4 gives "2
                    // Twists".
                    result.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1} ", twists / 2.0, twistString));
                }
                else if (twists == 1)
                {
                    // A single half twist prints as "½ Twist" instead of "0½ Twist".
                    result.Append(string.Format(CultureInfo.InvariantCulture, "½ {0} ", twistString));
                }
                else
                {
                    result.Append(string.Format(CultureInfo.InvariantCulture, "{0}½ {1} ", twists / 2, twistString));
                }
                if ((twists / 2.0) > 1.0)
                {
                    result.Remove(result.Length - 1, 1);
                    result.Append("s ");
                }
            }
            result.Append(positionString);
            #endregion

            // Every piece ends in a space, and an empty group or position word leaves extra gaps.
            // Trim only removes the leading and trailing ones.
            return result.ToString().Trim();
        }

        /// <summary>
        /// Short English style, for example 107B gives "Fwd 3½ Soms Pike". The last character is
        /// always taken as the position letter and the rest as the number.
        /// </summary>
        public static string ShortDescription(string diveNumber)
        {
            somerString = "Som";
            twistString = "Tw";
            armstandStr = "Arm";
            flyingStr = "Fly";
            diveString = "Dive ";
            positions = shortPositions;
            groups = shortGroups;

            // An empty code returns empty before the split. A one-character code passes an empty
            // number part, which GetDescription also rejects.
            if (diveNumber.Length < 1)
            {
                return string.Empty;
            }

            return GetDescription(diveNumber.Substring(0, diveNumber.Length - 1), diveNumber.Substring(diveNumber.Length - 1, 1));
        }

        /// <summary>
        /// Long English style; it uses "Arm." as the armstand word and "Flying" as the flying word.
        /// </summary>
        public static string LongDescription(string diveNumber)
        {
            somerString = "Somersault";
            twistString = "Twist";
            armstandStr = "Arm.";
            flyingStr = "Flying";
            diveString = "Dive ";
            positions = longPositions;
            groups = longGroups;

            if (diveNumber.Length < 1)
            {
                return string.Empty;
            }

            return GetDescription(diveNumber.Substring(0, diveNumber.Length - 1), diveNumber.Substring(diveNumber.Length - 1, 1));
        }

        /// <summary>
        /// Short Spanish style; the one-somersault word becomes "Clav ".
        /// </summary>
        public static string ShortDescription_ES(string diveNumber)
        {
            somerString = "Vue";
            twistString = "Gir";
            armstandStr = "Pino";
            flyingStr = "Vol";
            diveString = "Clav ";
            positions = shortPositions_es;
            groups = shortGroups_es;

            if (diveNumber.Length < 1)
            {
                return string.Empty;
            }

            return GetDescription(diveNumber.Substring(0, diveNumber.Length - 1), diveNumber.Substring(diveNumber.Length - 1, 1));
        }

        /// <summary>
        /// Long Spanish style; Spanish group and position tables replace the English ones.
        /// </summary>
        public static string LongDescription_ES(string diveNumber)
        {
            somerString = "Vuelta";
            twistString = "Giro";
            armstandStr = "Pino";
            flyingStr = "Volado";
            diveString = "Clavado ";
            positions = longPositions_es;
            groups = longGroups_es;

            if (diveNumber.Length < 1)
            {
                return string.Empty;
            }

            return GetDescription(diveNumber.Substring(0, diveNumber.Length - 1), diveNumber.Substring(diveNumber.Length - 1, 1));
        }
    }
}
