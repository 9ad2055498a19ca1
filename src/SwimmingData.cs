/*
 * Keeps one swim meet's events, heats, lane entries and record data in static state, and turns
 * that state into text values for display templates. ImportSCBFile fills CurrentMeet from an .SCB
 * start-list file: the first line gives the event title and each later line is one lane, split
 * into heats of 10 or 12 lanes. The Get… methods read CurrentMeet on demand and apply the shared
 * FirstLaneOne, NameFormat and NameCasing settings. SaveDataToDisk and LoadFromFile keep the meet
 * and those settings in one cache file, written and read in the same fixed order.
 */
using Welvanix.DisplayLink.Interfaces.DataInput;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
	public static class StringExtensions
	{
		/// <summary>
		/// Null or empty input gives an empty string; otherwise this is a plain Substring call from
		/// startIndex.
		/// </summary>
		public static string SafeSubString(this string str, int startIndex)
		{
			if (string.IsNullOrEmpty(str))
				return "";

			return str.Substring(startIndex);
		}

		/// <summary>
		/// Clips length so the result never runs past the end. For example, ("Al", 1, 2) drops
		/// length to 1 and returns "l", and ("A", 0, 3) returns "A" unchanged.
		/// </summary>
		public static string SafeSubString(this string str, int startIndex, int length)
		{
			if (string.IsNullOrEmpty(str))
				return "";
			// A string shorter than the requested length, or a start past its end, is returned
			// whole rather than cut.
			if (str.Length < length || startIndex > str.Length)
				return str;
			// Shrinks length one step at a time until startIndex + length fits inside the string.
			while (str.Length < startIndex + length)
				length--;
			return str.Substring(startIndex, length);
		}
	}

	/// <summary>
	/// One lane entry in a heat, holding a swimmer or relay name and a team, with change
	/// notification for each property setter.
	/// </summary>
	[Serializable]
	class Lane
	{
		private int _number;
		public int Number
		{
			// When FirstLaneOne is off, lanes read as zero-based: a lane built as 1 reports 0.
			get
			{
				if (SwimmingData.FirstLaneOne)
					return _number;
				else
					return _number - 1;
			}
			set
			{
				_number = value;
				NotifyPropertyChanged("Number");
			}
		}

		private string _lastName;
		public string LastName
		{
			get { return _lastName; }
			set
			{
				_lastName = value;
				NotifyPropertyChanged("LastName");
			}
		}

		private string _firstName;
		public string FirstName
		{
			get { return _firstName; }
			set
			{
				_firstName = value;
				NotifyPropertyChanged("FirstName");
			}
		}

		private string _team;
		public string Team
		{
			get { return _team; }
			set
			{
				_team = value;
				NotifyPropertyChanged("Team");
			}
		}

		/// <summary>
		/// Sets the backing field directly, so building a lane raises no PropertyChanged event.
		/// </summary>
		public Lane(int number)
		{
			_number = number;
		}

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(String name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// A shallow copy: the strings and the PropertyChanged subscriber list are shared with the
		/// original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}


	/// <summary>
	/// Always starts with LANE_COUNT lanes numbered 1 to 12, so the index setter can replace any
	/// slot 0–11 without adding items first.
	/// </summary>
	[Serializable]
	class Heat : BindingList<Lane>
	{
		public const int LANE_COUNT = 12;
		public bool HasGen7Data;

		public Heat()
		{
			for (int i = 0; i < LANE_COUNT; i++)
				Add(new Lane(i + 1));
		}
	}

	/// <summary>
	/// Heats are keyed by a 1-based heat number; Records holds one time per record slot, matching
	/// Meet.RecordTags by index.
	/// </summary>
	[Serializable]
	class SwimmingEvent
	{
		public string EventTitle;
		public bool HasGen7Data;
		public Dictionary<int, Heat> Heats = new Dictionary<int, Heat>();
		public string[] Records = new string[4];
	}

	/// <summary>
	/// Events are keyed by event number; RecordTags holds one label per record slot, shared by
	/// every event.
	/// </summary>
	[Serializable]
	class Meet
	{
		public string MeetTitle;
		public bool HasGen7Data;
		public Dictionary<int, SwimmingEvent> Events = new Dictionary<int, SwimmingEvent>();
		public string[] RecordTags = new string[4];
	}

	/// <summary>
	/// Limits what the cache reader may create, so a cache file can only produce the meet types and
	/// simple values.
	/// </summary>
	sealed class CacheSerializationBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// The false argument makes an unknown type come back as null, which is then rejected
			// with the same exception.
			var type = Type.GetType(typeName + ", " + assemblyName, false);
			if (type == null || !IsAllowed(type))
				throw new SerializationException("Type not allowed in cache: " + typeName);
			return type;
		}

		/// <summary>
		/// Arrays are judged by their element type, generics by their definition and every type
		/// argument. For example, Dictionary&lt;int, Heat&gt; passes because int is primitive and
		/// Heat lives in this assembly.
		/// </summary>
		private static bool IsAllowed(Type type)
		{
			if (type.IsArray)
				return IsAllowed(type.GetElementType());
			if (typeof(Delegate).IsAssignableFrom(type))
				return false;
			if (type.IsGenericType)
			{
				var definition = type.GetGenericTypeDefinition();
				if (definition != typeof(Dictionary<,>) && definition != typeof(KeyValuePair<,>) && definition != typeof(List<>) && definition != typeof(BindingList<>)
					&& definition.FullName != "System.Collections.Generic.GenericEqualityComparer`1")
					return false;
				return type.GetGenericArguments().All(IsAllowed);
			}
			return type.IsPrimitive || type == typeof(string) || type.Assembly == typeof(CacheSerializationBinder).Assembly;
		}
	}

	/// <summary>
	/// Static state shared by the import code, the template getters and the cache methods.
	/// </summary>
	static class SwimmingData
	{
		private const string cacheFileName = "SwimmingData.cache";

		/// <summary>
		/// Replaced as a whole by LoadFromFile, so readers take it into a local before walking it.
		/// </summary>
		internal static Meet CurrentMeet = new Meet();

		internal static NameFormat NameFormat { get; set; }
		internal static NameCasing NameCasing { get; set; }
		internal static int EventHeatDataSource { get; set; }

		/// <summary>Values of EventHeatDataSource: from the timer, or set by hand in the Swimming window.</summary>
		internal enum EventHeatSource
		{
			Timer = 0,
			Manual = 1
		}
		internal static int NameDataSource { get; set; }
		internal static bool FirstLaneOne { get; set; }

		private static Dictionary<string, TemplateDataItem> availableItems = new Dictionary<string, TemplateDataItem>();
		public static Dictionary<string, TemplateDataItem> AvailableItems
		{
			get { return availableItems; }
		}

		/// <summary>
		/// For example, ("SW", "NM") gives "MM_SW_NM".
		/// </summary>
		private static string BuildItemCode(string prefix, string code)
		{
			return "MM_" + prefix + "_" + code;
		}

		/// <summary>
		/// Field initializers run before this body, so CurrentMeet already exists when its
		/// RecordTags are cleared.
		/// </summary>
		static SwimmingData()
		{
			availableItems.Add(BuildItemCode("SW", "HIDDEN_FNM"), new TemplateDataItem("Swimmer First Name", true, "Swimming", "First", true, 1, 0, 1, TemplateDataFormat.Text));
			availableItems.Add(BuildItemCode("SW", "HIDDEN_LNM"), new TemplateDataItem("Swimmer Last Name", true, "Swimming", "Last", true, 1, 0, 1, TemplateDataFormat.Text));
			availableItems.Add(BuildItemCode("SW", "NM"), new TemplateDataItem("Swimmer Name", true, "Swimming", "Name", true, 1, 0, 1, TemplateDataFormat.Text));
			availableItems.Add(BuildItemCode("SW", "AF"), new TemplateDataItem("Swimmer Affiliation", true, "Swimming", "Aff", true, 1, 0, 1, TemplateDataFormat.Text));
			availableItems.Add(BuildItemCode("SW", "ET"), new TemplateDataItem("Event Title", false, "Swimming", "50 Meter Freestyle", false, 12, 0, 4, TemplateDataFormat.Text));
			availableItems.Add(BuildItemCode("SW", "MT"), new TemplateDataItem("Meet Title", false, "Swimming", "State Championships", false, 1, 0, 0, TemplateDataFormat.Text));
			availableItems.Add(BuildItemCode("SW", "RTM"), new TemplateDataItem("Record Time (from PC)", false, "Swimming", "00:00.00", false, 1, 0, 0, TemplateDataFormat.Text));
			availableItems.Add(BuildItemCode("SW", "RTG"), new TemplateDataItem("Record Tag (from PC)", false, "Swimming", "WR", false, 1, 0, 0, TemplateDataFormat.Text));
			// The logo item is registered only if the logo folder exists when the class is first
			// used; a folder created later does not add it.
			if (Directory.Exists(Path.Combine(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "DisplayLink Library"), "TemplateLogos")))
				availableItems.Add(BuildItemCode("SW", "CF"), new TemplateDataItem("Team Logo", true, "Swimming", "Logo", true, 1, 0, 0, TemplateDataFormat.Image));

			// Empty tags rather than nulls, so the record getters see "no tag" for every slot.
			for (int i = 0; i < CurrentMeet.RecordTags.Length; i++)
				CurrentMeet.RecordTags[i] = "";
			FirstLaneOne = true;
		}

		/// <summary>
		/// "#12 50 Meter Freestyle" gives the title "50 Meter Freestyle"; a line with no leading
		/// "#" becomes the title whole.
		/// </summary>
		static Regex reTitle = new Regex(@"(?<EventNumber>\#\d*)?\s*(?<EventTitle>.*)", RegexOptions.Compiled);
		/// <summary>
		/// Matches "Last, First --Team". The greedy first-name group gives way at the last "--", so
		/// "Smith, Anna --Hawks" yields Smith, "Anna " (trimmed later) and Hawks.
		/// </summary>
		static Regex reLane = new Regex(@"(?<LastName>[^,]*),\s*(?<FirstName>.*)\s*--(?<Team>.*)\s*", RegexOptions.Compiled);
		/// <summary>
		/// Matches relay lines with no comma, such as "Hawks A--Hawks".
		/// </summary>
		static Regex reRelay = new Regex(@"(?<LastName>[^,]*)--(?<Team>.*)\s*", RegexOptions.Compiled);

		/// <summary>
		/// Null means the lane count is worked out, or asked for, per file. Once the user ticks the
		/// checkbox, that answer is used for every later import until something clears it.
		/// </summary>
		public static int? ScbFileLaneCount = null;

		/// <summary>
		/// Takes the first run of digits in the file name, so "E012" gives event 12. A name with no
		/// digits imports nothing.
		/// </summary>
		private static Regex ScbEventNumberRegex = new Regex(@"\p{L}*(?<Number>\d+)\p{L}*", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

		/// <summary>
		/// Returns the number of heats built, or 0 when the file name or file gives no event.
		/// </summary>
		internal static int ImportSCBFile(string scbFile, Meet meet)
		{
			var fnMatch = ScbEventNumberRegex.Match(Path.GetFileNameWithoutExtension(scbFile));
			if (!fnMatch.Success)
				return 0;

			int eventNumber;
			if (!int.TryParse(fnMatch.Groups["Number"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out eventNumber))
				return 0;

			int laneCount = 10;
			var lines = File.ReadAllLines(scbFile);
			// An empty file has no title line either, and adds no heats.
			if (lines.Length == 0)
				return 0;
			// Every line after the title is one lane entry.
			var count = lines.Length - 1;

			var eventTitle = reTitle.Match(lines[0].Trim()).Groups["EventTitle"].Value;

			if (!ScbFileLaneCount.HasValue)
			{
				// Only a non-empty entry count divisible by 12 can be a 12-lane layout. For
				// example, 24 entries gives 12 lanes and 2 heats, and 30 entries stays at 10 lanes
				// and 3 heats. A count such as 60 fits both layouts, so the user is asked.
				if (count > 0 && count % Heat.LANE_COUNT == 0)
				{
					if (count % 10 == 0)
					{
						var dialog = new Microsoft.Samples.TaskDialog { AllowDialogCancellation = false };
						dialog.WindowTitle = "Import SCB File";
						dialog.Content = string.Format("We could not determine the lane count for event #{0} \"{1}\"\r\n\r\nIs this event seeded as 10 lanes (or less) or as 11/12 lanes?", eventNumber, eventTitle);
						dialog.MainInstruction = "Could not determine lane count";

						dialog.VerificationText = "Use my answer for all files in this set?";
						dialog.Callback = delegate(Microsoft.Samples.ActiveTaskDialog dlg, Microsoft.Samples.TaskDialogNotificationArgs args, object data) { return false; };

						var tenLane = new Microsoft.Samples.TaskDialogButton { ButtonId = 101, ButtonText = "10 lanes (or less)" };
						var twelveLane = new Microsoft.Samples.TaskDialogButton { ButtonId = 102, ButtonText = "11/12 lanes" };

						dialog.Buttons = new Microsoft.Samples.TaskDialogButton[] { tenLane, twelveLane };
						dialog.DefaultButton = 101;

						var owner = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(x => x.GetType().Name.Contains("MainForm"));
						bool verificationChecked;
						int selectedButtonId = dialog.Show(owner, out verificationChecked);

						// If neither button id comes back, laneCount keeps its default of 10.
						if (selectedButtonId == tenLane.ButtonId)
							laneCount = 10;
						else if (selectedButtonId == twelveLane.ButtonId)
							laneCount = 12;

						if (verificationChecked == true)
							ScbFileLaneCount = laneCount;
					}
					else
						laneCount = 12;
				}
			}
			else
				laneCount = ScbFileLaneCount.Value;

			// Records are copied out before the event is replaced, so a re-import keeps its record
			// times but gets a new title and a fresh set of heats.
			string[] records = null;
			SwimmingEvent savedEvent;
			if (meet.Events.TryGetValue(eventNumber, out savedEvent))
			{
				records = new string[savedEvent.Records.Length];
				savedEvent.Records.CopyTo(records, 0);
			}
			// Remove then Add replaces any earlier event with this number. This also happens for a
			// file holding only a title line, which returns 0.
			meet.Events.Remove(eventNumber);
			meet.Events.Add(eventNumber, new SwimmingEvent() { EventTitle = eventTitle });
			if (records != null)
				records.CopyTo(meet.Events[eventNumber].Records, 0);

			// Starting at laneCount makes the first entry open heat 1.
			int lane = laneCount;
			int heatCount = 0;
			Heat heat = null;
			using (var s = File.OpenText(scbFile))
			{
				// Every laneCount entries start a new heat keyed 1, 2, 3…. In a 10-lane layout,
				// slots 10 and 11 keep their default blank lanes, and a short last heat keeps
				// blanks after its final entry.
				foreach (var laneLine in lines.Skip(1).ToList())
				{
					if (lane == laneCount)
					{
						lane = 0;
						heatCount++;
						heat = new Heat();
						meet.Events[eventNumber].Heats.Add(heatCount, heat);
					}
					// Lane numbers are 1-based while heat slots are 0-based, so entry 0 becomes
					// lane 1 in slot 0.
					var parsedLane = ParseLane(lane + 1, laneLine);

					heat[lane] = parsedLane;
					lane++;
				}
			}
			return heatCount;
		}

		/// <summary>
		/// One lane line of an .SCB file, also the layout of the meet-management PC's start lists.
		/// </summary>
		internal static Lane ParseLane(int number, string line)
		{
			var lane = new Lane(number);

			var match = reLane.Match(line);
			if (match.Success)
			{
				lane.LastName = match.Groups["LastName"].Value.Trim();
				lane.FirstName = match.Groups["FirstName"].Value.Trim();
				lane.Team = match.Groups["Team"].Value.Trim();
			}
			else
			{
				// The relay pattern is a fallback. If it fails too, its groups are empty, so a
				// blank line gives "" for last name and team and leaves the first name null.
				match = reRelay.Match(line);
				lane.LastName = match.Groups["LastName"].Value.Trim();
				lane.Team = match.Groups["Team"].Value.Trim();
			}
			return lane;
		}

		/// <summary>
		/// index is the lane number the template asks for, 0 to 12; anything outside gives an empty
		/// string.
		/// </summary>
		public static string GetName(int source, int index, int eventNumber, int heatNumber)
		{
			string ret = string.Empty;

			if (index < 0 || index > Heat.LANE_COUNT)
				return ret;

			// With FirstLaneOne on, lane n reads slot n−1, and lane 0 reads slot 9, the tenth
			// lane. With it off, index is the slot itself, so 12 falls outside and gives an empty
			// string.
			if (FirstLaneOne)
			{
				if (index == 0)
					index = Heat.LANE_COUNT - 3;
				else
					index--;
			}

			var meet = CurrentMeet;
			SwimmingEvent currentEvent;
			Heat currentHeat;
			if (meet != null && meet.Events.TryGetValue(eventNumber, out currentEvent) && currentEvent.Heats.TryGetValue(heatNumber, out currentHeat) && index < currentHeat.Count && index >= 0 && currentHeat[index] != null)
			{
				var lastName = string.Empty;
				// Last names are uppercased for both uppercase casings; first names only for
				// FullNameUppercase.
				if (currentHeat[index].LastName != null)
					lastName = (NameCasing == NameCasing.FullNameUppercase || NameCasing == NameCasing.LastNameUppercase ? currentHeat[index].LastName.ToUpperInvariant() : currentHeat[index].LastName);
				var firstName = string.Empty;
				if (currentHeat[index].FirstName != null)
					firstName = (NameCasing == NameCasing.FullNameUppercase ? currentHeat[index].FirstName.ToUpperInvariant() : currentHeat[index].FirstName);

				// The comma is dropped when there is no first name, so LastNameFirstName gives
				// "Smith" rather than "Smith,".
				var comma = ",";
				if (string.IsNullOrEmpty(firstName))
					comma = "";

				// For Smith and Anna: LastNameFirstName gives "Smith, Anna", FirstInitLastName
				// gives "A Smith", FirstNameLastInit gives "Anna S" and LastNameFirstInitial gives
				// "Smith, A". Trim removes the space left by an empty part, and any format not
				// listed gives an empty string.
				switch (NameFormat)
				{
					case NameFormat.LastNameOnly:
						ret = lastName.Trim();
						break;
					case NameFormat.FirstNameOnly:
						ret = firstName.Trim();
						break;
					case NameFormat.LastNameFirstName:
						ret = (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{2} {1}", lastName, firstName, comma)).Trim();
						break;
					case NameFormat.FirstNameLastName:
						ret = (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", firstName, lastName)).Trim();
						break;
					case NameFormat.FirstInitLastName:
						ret = (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", firstName.SafeSubString(0, 1), lastName)).Trim();
						break;
					case NameFormat.FirstNameLastInit:
						ret = (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", firstName, lastName.SafeSubString(0, 1))).Trim();
						break;
					case NameFormat.LastNameFirstInitial:
						ret = (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{2} {1}", lastName, firstName.SafeSubString(0, 1), comma)).Trim();
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Same lane mapping as GetName but returns the stored value with no casing or formatting.
		/// </summary>
		public static string GetLastName(int source, int index, int eventNumber, int heatNumber)
		{
			var ret = string.Empty;

			if (index < 0 || index > Heat.LANE_COUNT)
				return ret;

			if (FirstLaneOne)
			{
				if (index == 0)
					index = Heat.LANE_COUNT - 3;
				else
					index--;
			}

			var meet = CurrentMeet;
			SwimmingEvent currentEvent;
			Heat currentHeat;
			if (meet != null && meet.Events.TryGetValue(eventNumber, out currentEvent) && currentEvent.Heats.TryGetValue(heatNumber, out currentHeat) && index < currentHeat.Count && index >= 0 && currentHeat[index] != null)
			{
				var lastName = string.Empty;
				if (currentHeat[index].LastName != null)
					lastName = currentHeat[index].LastName;

				ret = lastName;
			}
			return ret;
		}

		/// <summary>
		/// Same lane mapping as GetName; returns the stored first name as entered.
		/// </summary>
		public static string GetFirstName(int source, int index, int eventNumber, int heatNumber)
		{
			var ret = string.Empty;

			if (index < 0 || index > Heat.LANE_COUNT)
				return ret;

			if (FirstLaneOne)
			{
				if (index == 0)
					index = Heat.LANE_COUNT - 3;
				else
					index--;
			}

			var meet = CurrentMeet;
			SwimmingEvent currentEvent;
			Heat currentHeat;
			if (meet != null && meet.Events.TryGetValue(eventNumber, out currentEvent) && currentEvent.Heats.TryGetValue(heatNumber, out currentHeat) && index < currentHeat.Count && index >= 0 && currentHeat[index] != null)
			{
				var firstName = string.Empty;
				if (currentHeat[index].FirstName != null)
					firstName = currentHeat[index].FirstName;

				ret = firstName;
			}
			return ret;
		}

		/// <summary>
		/// A lane never filled by an import has a null Team, so this can return null rather than an
		/// empty string.
		/// </summary>
		public static string GetTeam(int source, int index, int eventNumber, int heatNumber)
		{
			var ret = string.Empty;

			if (index < 0 || index > Heat.LANE_COUNT)
				return ret;

			if (FirstLaneOne)
			{
				if (index == 0)
					index = Heat.LANE_COUNT - 3;
				else
					index--;
			}

			var meet = CurrentMeet;
			SwimmingEvent currentEvent;
			Heat currentHeat;
			if (meet != null && meet.Events.TryGetValue(eventNumber, out currentEvent) && currentEvent.Heats.TryGetValue(heatNumber, out currentHeat) && index < currentHeat.Count && index >= 0 && currentHeat[index] != null)
				ret = currentHeat[index].Team;
			return ret;
		}

		public static string GetEventTitle(int source, int eventNumber)
		{
			var ret = string.Empty;
			var meet = CurrentMeet;
			SwimmingEvent currentEvent;
			if (meet != null && meet.Events.TryGetValue(eventNumber, out currentEvent))
				ret = currentEvent.EventTitle;
			return ret;
		}

		public static string GetMeetTitle(int source)
		{
			var ret = string.Empty;
			var meet = CurrentMeet;
			if (meet != null)
				ret = meet.MeetTitle;
			return ret;
		}

		/// <summary>
		/// index is 1-based over the record slots. The meet's tag is returned only when this event
		/// has a non-empty time in the same slot.
		/// </summary>
		public static string GetRecordTag(int source, int index, int eventNumber)
		{
			var ret = string.Empty;
			var meet = CurrentMeet;
			SwimmingEvent currentEvent;
			if (meet != null && meet.Events.TryGetValue(eventNumber, out currentEvent))
			{
				var record = string.Empty;
				if (index <= currentEvent.Records.Length && index > 0)
					record = currentEvent.Records[index - 1];
				if (!string.IsNullOrEmpty(record) && index <= meet.RecordTags.Length && index > 0)
					ret = meet.RecordTags[index - 1];
			}
			return ret;
		}

		/// <summary>
		/// The mirror of GetRecordTag: the event's time is returned only when the meet has a
		/// non-empty tag for that slot.
		/// </summary>
		public static string GetRecordTime(int source, int index, int eventNumber)
		{
			var ret = string.Empty;
			var meet = CurrentMeet;
			SwimmingEvent currentEvent;
			if (meet != null && meet.Events.TryGetValue(eventNumber, out currentEvent))
			{
				var recordTag = string.Empty;
				if (index <= meet.RecordTags.Length && index > 0)
					recordTag = meet.RecordTags[index - 1];
				if (!string.IsNullOrEmpty(recordTag) && index <= currentEvent.Records.Length && index > 0)
					ret = currentEvent.Records[index - 1];
			}
			return ret;
		}

		/// <summary>
		/// FileMode.Create truncates any earlier cache, so the file holds exactly the six values
		/// written below.
		/// </summary>
		public static void SaveDataToDisk()
		{
			if (!Directory.Exists(StaticData.StoredDataPath))
				Directory.CreateDirectory(StaticData.StoredDataPath);

			var cachePath = Path.Combine(StaticData.StoredDataPath, cacheFileName);
			var formatter = new BinaryFormatter();
			using (Stream stream = new FileStream(cachePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				// LoadFromFile reads these back in this same order, so adding or moving a value
				// means changing both methods together.
				formatter.Serialize(stream, CurrentMeet);
				formatter.Serialize(stream, NameFormat);
				formatter.Serialize(stream, EventHeatDataSource);
				formatter.Serialize(stream, NameDataSource);
				formatter.Serialize(stream, FirstLaneOne);
				formatter.Serialize(stream, NameCasing);
			}
		}

		/// <summary>
		/// Each value falls back to its own default when it cannot be read, so a cache that is
		/// partly readable still loads.
		/// </summary>
		internal static void LoadFromFile()
		{
			if (!Directory.Exists(StaticData.StoredDataPath))
				Directory.CreateDirectory(StaticData.StoredDataPath);

			var cachePath = Path.Combine(StaticData.StoredDataPath, cacheFileName);
			if (File.Exists(cachePath))
			{
				try
				{
					// The binder throws for any type outside the allowed set, and that lands in
					// the per-value catch for the value being read.
					var formatter = new BinaryFormatter { Binder = new CacheSerializationBinder() };
					using (Stream stream = File.OpenRead(cachePath))
					{
						// The fallback Meet has null record tags, not the empty strings set by the
						// static constructor.
						try { CurrentMeet = (Meet)formatter.Deserialize(stream); }
						catch (Exception) { CurrentMeet = new Meet(); }

						try { NameFormat = (NameFormat)formatter.Deserialize(stream); }
						catch (Exception) { NameFormat = NameFormat.LastNameOnly; }

						try { EventHeatDataSource = (int)formatter.Deserialize(stream); }
						catch (Exception) { EventHeatDataSource = (int)EventHeatSource.Timer; }

						try { NameDataSource = (int)formatter.Deserialize(stream); }
						catch (Exception) { NameDataSource = 0; }

						try { FirstLaneOne = (bool)formatter.Deserialize(stream); }
						catch (Exception) { FirstLaneOne = true; }

						try { NameCasing = (NameCasing)formatter.Deserialize(stream); }
						catch (Exception) { NameCasing = NameCasing.AsEntered; }
					}
				}
				catch (Exception)
				{
					// Reached when the file cannot be opened. The cache is deleted so the next
					// save starts fresh, and a failed delete is ignored.
					try { File.Delete(cachePath); }
					catch (Exception) { }
				}
			}
		}
	}
}
