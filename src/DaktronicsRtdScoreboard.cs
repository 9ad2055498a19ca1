//****************************************************************************
//* DaktronicsRtdScoreboard.cs
//****************************************************************************
//* This class is the implementation of IScoreboardInput for Daktronics RTD
//* Version 3 packets. The serial port input management and parsing is
//* also done in this module.
//****************************************************************************

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.IO.Ports;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using Welvanix.DisplayLink.CentralCore;
	using Welvanix.DisplayLink.Interfaces.DataInput;
	using Welvanix.DisplayLink.Interfaces.Inputs;

	/// <summary>
	/// Daktronics RTDv3 scoreboard input manager
	/// </summary>
	internal sealed class DaktronicsRtdScoreboard : IScoreboardInput, IDisposable
	{
		/// <summary>
		/// Image of the timer's data stream. Each packet is copied in at its own offset, and
		/// GetDataItem reads fields from fixed positions. It is written by the serial receive
		/// handler, which SerialPort raises on a secondary thread, and read by whoever calls
		/// GetDataItem. Bytes that no packet has written stay zero.
		/// </summary>
		private byte[] _incomingData = new byte[4096];
		private readonly SerialPort _gPort = new SerialPort();
		/// <summary>
		/// Code page 28591 is Latin-1, which maps every byte 0–255 to the char of the same value
		/// and back. Bytes stored as chars in _currentPacket therefore turn back into the same
		/// bytes in ParsePacket.
		/// </summary>
		private readonly Encoding _enc = Encoding.GetEncoding(28591);

		/// <summary>
		/// SYN opens a packet and ETB closes it in the receive handler. SOH, STX and EOT are the
		/// separators that _rtdLineRegex matches as \x01, \x02 and \x04.
		/// </summary>
		const int SOH = 0x01;
		const int STX = 0x02;
		const int EOT = 0x04;
		const int SYN = 0x16;
		const int ETB = 0x17;

		private bool _isDisposed;
		private bool _loggingEnabled;
		private readonly StreamWriter _textLog;
		/// <summary>
		/// True from a SYN until the next ETB. This flag and _currentPacket survive between
		/// DataReceived calls, so a packet split over several reads is still put together.
		/// </summary>
		private bool _inPacket;
		private StringBuilder _currentPacket;
		private readonly Regex _rtdLineRegex;
		private bool _showRunningTimeInLanes;
		private OmniSportType _omniSportType;
		private OmniSportNameSource _nameDataSource;
		private OmniSportNameSource _recordDataSource;
		/// <summary>
		/// Start positions in _incomingData of the swimming lane block, the record block and the
		/// water polo penalty block. They are set once in the constructor from the OmniSport model:
		/// 222/142/24 for 2000 and 200/120/22 for 6000.
		/// </summary>
		private int _baseLaneOffset;
		private int _baseRecordOffset;
		private int _basePenaltyOffset;

		/// <summary>
		/// List of current sports, indexed by port number
		/// </summary>
		public List<Sport> CurrentSport { get; set; }

		/// <summary>
		/// A list of current scoreboard states based on the Version 3 values
		/// </summary>
		private List<ScoreboardState> _currentScoreboardState;

		/// <summary>
		/// Store the last scoreboard state
		/// </summary>
		ScoreboardState savedScoreboardState = ScoreboardState.None;

		public string ScoreboardType { get; private set; }
		public bool PortOpened { get; private set; }
		public bool ReceivingData { get; private set; }

		/// <summary>
		/// Finalizer for prevent memory leaks
		/// </summary>
		~DaktronicsRtdScoreboard()
		{
			// The finalizer path passes false, so only the disposed flag is set and the port and
			// log are left alone.
			CleanUp(false);
		}

		/// <summary>
		/// Disposer
		/// </summary>
		public void Dispose()
		{
			CleanUp(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clean up for the finalizer and disposer
		/// </summary>
		/// <param name="isDisposing"></param>
		private void CleanUp(bool isDisposing)
		{
			// The flag makes a second Dispose call, or a finalizer run after Dispose, do nothing.
			if (!_isDisposed)
			{
				if (isDisposing)
				{
					_gPort?.Close();
					_gPort?.Dispose();
					_textLog?.Close();
				}

				_isDisposed = true;
			}
		}

		public bool ManualEventHeatSelection { get; set; }
		public int ManualEventNumber { get; set; }
		public int ManualHeatNumber { get; set; }

		public int CurrentEventNumber { get; private set; }
		public int CurrentHeatNumber { get; private set; }
		public int TimerNumber { get; set; }

		//Indicates whether the port was able to be opened successfully
		public bool PortOpen { get; private set; }

		public event EventHandler<EventHeatChangeEventArgs> EventChange;
		public event EventHandler<EventHeatChangeEventArgs> HeatChange;
		public event EventHandler<ScoreboardEventArgs> ScoreboardReset;
		public event EventHandler<ScoreboardEventArgs> ScoreboardStart;
		public event EventHandler<ScoreboardEventArgs> ScoreboardBlank;
		public event EventHandler<ScoreboardEventArgs> ScoreboardBlankWithTime;

		// Diving specific events
		public event EventHandler<ScoreboardEventArgs> NextDiver;
		public event EventHandler<ScoreboardEventArgs> DiverScores;

		/// <summary>
		/// Tries to open the serial port
		/// </summary>
		/// <returns></returns>
		public bool OpenPort()
		{
			try
			{
				// PortName must already be set. When Open throws, the exception is swallowed and
				// PortOpen keeps its previous value.
				_gPort.Open();
				PortOpen = true;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Tries to close the serial port
		/// </summary>
		/// <returns></returns>
		public bool ClosePort()
		{
			// PortOpen is cleared before Close is tried, so it reads false even when Close throws.
			PortOpen = false;
			try
			{
				_gPort.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Set the current v3 Scoreboard State
		/// </summary>
		/// <param name="poolNumber">Split time/lane ID this state is set for</param>
		/// <param name="value">Value to set</param>
		private void SetCurrentScoreboardState(int poolNumber, ScoreboardState value)
		{
			// Events fire only when the state of that pool changes, and the new value is stored
			// either way. Running raises ScoreboardStart only when the previous state was not
			// None, so the first Running after construction is recorded without an event, because
			// every pool starts at None. Going to None raises nothing. poolNumber must be 0–3,
			// since the list holds four entries.
			if (value != _currentScoreboardState[poolNumber])
			{
				if (value == ScoreboardState.Reset)
				{
					ScoreboardReset?.Invoke(this, new ScoreboardEventArgs(poolNumber));
				}
				else if (value == ScoreboardState.Running && _currentScoreboardState[poolNumber] != ScoreboardState.None)
				{
					ScoreboardStart?.Invoke(this, new ScoreboardEventArgs(poolNumber));
				}
				else if (value == ScoreboardState.TotalBlank)
				{
					ScoreboardBlank?.Invoke(this, new ScoreboardEventArgs(poolNumber));
				}
				else if (value == ScoreboardState.BlankWithTime)
				{
					ScoreboardBlankWithTime?.Invoke(this, new ScoreboardEventArgs(poolNumber));
				}
			}

			_currentScoreboardState[poolNumber] = value;
		}

		public string GetDataItem(int sourceToUse, string code, int? index, string options, int? repeatOffset, TemplateDataItem tdi)
		{
			// An explicit index wins over the template's Module. When index is null, tdi must not
			// be null.
			int module = index ?? tdi.Module;

			// The code needs at least three underscore-separated parts, such as
			// prefix_sport_field. With fewer parts, the indexing below throws.
			string[] codeSplit = code.Split('_');

			string sport = codeSplit[1];
			string field = codeSplit[2];

			// Swimming
			if (code.StartsWith("MM"))
			{
				if (sport == "SW")
				{
					// When manual selection is on, the manual event and heat replace the ones
					// decoded from the stream for every lookup in this branch.
					int eventToUse = ManualEventHeatSelection ? ManualEventNumber : CurrentEventNumber;
					int heatToUse = ManualEventHeatSelection ? ManualHeatNumber : CurrentHeatNumber;

					switch (field)
					{
						case "NM":
							if (_nameDataSource == OmniSportNameSource.OmniSport)
							{
								// Lane records sit 36 bytes apart, starting at _baseLaneOffset.
								// Each holds the name in bytes 0–14, the affiliation in 15–19, the
								// lane number in 20–21, the place in 22–24 and the time in 25–33.
								// On OS2000, lane 3's name starts at 222 + 2*36 = 294.
								return _enc.GetString(_incomingData, _baseLaneOffset + ((module - 1) * 36), 15).Trim();
							}
							else
							{
								try
								{
									// With the DisplayLink source, the two-byte lane field is
									// parsed as a number and used with the event and heat to look
									// the name up in SwimmingData. A blank field falls to the
									// break, and a non-numeric one throws FormatException, which
									// is ignored; both give string.Empty.
									string athlete = _enc.GetString(_incomingData, _baseLaneOffset + 20 + ((module - 1) * 36), 2).Trim();
									if (!string.IsNullOrEmpty(athlete))
									{
										int athleteNumber = Convert.ToInt32(athlete, CultureInfo.InvariantCulture);
										return SwimmingData.GetName(sourceToUse, athleteNumber, eventToUse, heatToUse);
									}
								}
								catch (FormatException) { }
							}
							break;
						case "AF":
							if (_nameDataSource == OmniSportNameSource.OmniSport)
							{
								return _enc.GetString(_incomingData, _baseLaneOffset + 15 + ((module - 1) * 36), 5).Trim();
							}
							else
							{
								try
								{
									string athlete = _enc.GetString(_incomingData, _baseLaneOffset + 20 + ((module - 1) * 36), 2).Trim();
									if (!string.IsNullOrEmpty(athlete))
									{
										int athleteNumber = Convert.ToInt32(athlete, CultureInfo.InvariantCulture);
										return SwimmingData.GetTeam(sourceToUse, athleteNumber, eventToUse, heatToUse);
									}
								}
								catch (FormatException) { }
							}
							break;
						case "ET":
							if (_nameDataSource == OmniSportNameSource.OmniSport)
							{
								// The event title is a 30-byte field at the same position, 69, for
								// both OmniSport models.
								return _enc.GetString(_incomingData, 69, 30).Trim();
							}
							else
							{
								return SwimmingData.GetEventTitle(sourceToUse, eventToUse);
							}
						case "MT":
							return SwimmingData.GetMeetTitle(sourceToUse);
						case "RTM":
							if (_recordDataSource == OmniSportNameSource.OmniSport)
							{
								// Record entries sit 23 bytes apart, starting at
								// _baseRecordOffset: a 2-byte tag followed by a 9-byte time.
								// Record 2 on OS2000 has its time at 142 + 23 + 2 = 167.
								return _enc.GetString(_incomingData, _baseRecordOffset + 2 + ((module - 1) * 23), 9).Trim();
							}
							else
							{
								return SwimmingData.GetRecordTime(sourceToUse, module, eventToUse);
							}
						case "RTG":
							if (_recordDataSource == OmniSportNameSource.OmniSport)
							{
								return _enc.GetString(_incomingData, _baseRecordOffset + ((module - 1) * 23), 2).Trim();
							}
							else
							{
								return SwimmingData.GetRecordTag(sourceToUse, module, eventToUse);
							}
						case "HIDDEN_LNM":
							try
							{
								string athlete = _enc.GetString(_incomingData, _baseLaneOffset + 20 + ((module - 1) * 36), 2).Trim();
								if (!string.IsNullOrEmpty(athlete))
								{
									int athleteNumber = Convert.ToInt32(athlete, CultureInfo.InvariantCulture);
									return SwimmingData.GetLastName(sourceToUse, athleteNumber, eventToUse, heatToUse);
								}
							}
							catch (FormatException) { }
							break;
						case "HIDDEN_FNM":
							try
							{
								string athlete = _enc.GetString(_incomingData, _baseLaneOffset + 20 + ((module - 1) * 36), 2).Trim();
								if (!string.IsNullOrEmpty(athlete))
								{
									int athleteNumber = Convert.ToInt32(athlete, CultureInfo.InvariantCulture);
									return SwimmingData.GetFirstName(sourceToUse, athleteNumber, eventToUse, heatToUse);
								}
							}
							catch (FormatException) { }
							break;
					}
				}
				else if (sport == "DV")
				{
					int diverNumberInt;
					switch (field)
					{
						case "NM":
							// Diving names and teams exist only for modules 12, 13, 24 and 30. Any
							// other module reaches the break and gives string.Empty.
							if (module == 12)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									// Each diver block holds a two-byte diver number at its start,
									// a 20-byte name 2 bytes in and a 15-byte team 22 bytes in.
									// The current diver's block (module 12) starts at 0. The
									// blocks for modules 13, 24 and 30 start at 123, 166 and 209,
									// 43 bytes apart.
									return _enc.GetString(_incomingData, 2, 20).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 0, 2).Trim(), out diverNumberInt))
								{
									// The diver number in the stream is one-based, and DivingData
									// receives it zero-based. A blank or non-numeric number gives
									// string.Empty.
									return DivingData.GetName(sourceToUse, (diverNumberInt - 1));
								}
							}
							else if (module == 13)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									return _enc.GetString(_incomingData, 125, 20).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 123, 2).Trim(), out diverNumberInt))
								{
									return DivingData.GetName(sourceToUse, (diverNumberInt - 1));
								}
							}
							else if (module == 24)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									return _enc.GetString(_incomingData, 168, 20).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 166, 2).Trim(), out diverNumberInt))
								{
									return DivingData.GetName(sourceToUse, (diverNumberInt - 1));
								}
							}
							else if (module == 30)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									return _enc.GetString(_incomingData, 211, 20).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 209, 2).Trim(), out diverNumberInt))
								{
									return DivingData.GetName(sourceToUse, (diverNumberInt - 1));
								}
							}
							break;
						case "AF":
							if (module == 12)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									return _enc.GetString(_incomingData, 22, 15).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 0, 2).Trim(), out diverNumberInt))
								{
									return DivingData.GetTeam(sourceToUse, (diverNumberInt - 1));
								}
							}
							else if (module == 13)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									return _enc.GetString(_incomingData, 145, 15).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 123, 2).Trim(), out diverNumberInt))
								{
									return DivingData.GetTeam(sourceToUse, (diverNumberInt - 1));
								}
							}
							else if (module == 24)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									return _enc.GetString(_incomingData, 188, 15).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 166, 2).Trim(), out diverNumberInt))
								{
									return DivingData.GetTeam(sourceToUse, (diverNumberInt - 1));
								}
							}
							else if (module == 30)
							{
								if (_nameDataSource == OmniSportNameSource.OmniSport)
								{
									return _enc.GetString(_incomingData, 231, 15).Trim();
								}
								else if (int.TryParse(_enc.GetString(_incomingData, 209, 2).Trim(), out diverNumberInt))
								{
									return DivingData.GetTeam(sourceToUse, (diverNumberInt - 1));
								}
							}
							break;
						case "ET":
						case "ETS":
							if (_nameDataSource == OmniSportNameSource.OmniSport)
							{
								// Both title variants come from one 26-byte field at 553. Only the
								// DisplayLink source tells them apart.
								return _enc.GetString(_incomingData, 553, 26).Trim();
							}
							else
							{
								// Hack here to support showing the event title on the first diver page and to support showing the event
								// title in a smaller field below the first diver on the first page.
								return DivingData.GetEventTitle(sourceToUse, field == "ETS");
							}
					}
				}
				else if (sport == "WP")
				{
					// Both tests look at the whole code string, not only its field part. Any 'B'
					// anywhere in the code selects blue, and "AF" is checked before "NM".
					bool blue = code.Contains('B');
					if (code.Contains("AF"))
					{
						return PoloData.TeamName(blue, sourceToUse);
					}
					else if (code.Contains("NM"))
					{
						return PoloData.AthleteName(blue, module, sourceToUse);
					}
				}
			}
			// Scoreboard stuff
			else if (code.StartsWith("SCBD"))
			{
				if (sport == "SW")
				{
					if (field == "LN")
					{
						// Lane place number
						return _enc.GetString(_incomingData, _baseLaneOffset + 20 + ((module - 1) * 36), 2).Trim();
					}
					else if (field == "PL")
					{
						// Lane place
						return _enc.GetString(_incomingData, _baseLaneOffset + 22 + ((module - 1) * 36), 3).Trim();
					}
					else if (field == "TM")
					{
						string timeInLane = _enc.GetString(_incomingData, _baseLaneOffset + 25 + ((module - 1) * 36), 9).Trim();
						string lane = _enc.GetString(_incomingData, _baseLaneOffset + 20 + ((module - 1) * 36), 2).Trim();

						// When running time is enabled and pool 0 is Running, a lane that has a
						// lane number but no time yet shows the main clock from offset 0 instead
						// of a blank.
						if (_showRunningTimeInLanes && _currentScoreboardState[0] == ScoreboardState.Running && timeInLane == string.Empty && lane != string.Empty)
						{
							return _enc.GetString(_incomingData, 0, 9).Trim();
						}
						else
						{
							return timeInLane;
						}
					}
					else if (field == "SPL")
					{
						// Split time
						if (_omniSportType == OmniSportType.OS2000)
						{
							// Splits are 9-byte entries from offset 1100, so split 4 is read at
							// 1127. On OS6000 this branch returns nothing here and ends in
							// string.Empty.
							return _enc.GetString(_incomingData, 1100 + ((module - 1) * 9), 9).Trim();
						}
					}
					else if (field == "EV")
					{
						return GetDisplayEventNumber();
					}
					else if (field == "HT")
					{
						return GetDisplayHeatNumber();
					}
					else if (field == "RT")
					{
						// Record time
						return _enc.GetString(_incomingData, _baseRecordOffset + 2, 9).Trim();
					}
					else if (field == "LL")
					{
						// Number of lanes in event
						if (_omniSportType == OmniSportType.OS2000)
						{
							// On OS6000 the lane count sits 22 bytes earlier, the same shift as
							// the lane and record blocks.
							return _enc.GetString(_incomingData, 128, 2).Trim();
						}
						else
						{
							return _enc.GetString(_incomingData, 106, 2).Trim();
						}
					}
					else if (field == "RUN")
					{
						return _enc.GetString(_incomingData, 0, 9).Trim();
					}
				}
				else if (sport == "DV")
				{
					// Judge scores are 4-byte entries from offset 81, so judge 3 is read at 81 +
					// 2*4 = 89.
					if (field == "JA")
					{
						// Judge N score
						return _enc.GetString(_incomingData, 81 + ((module - 1) * 4), 4).Trim();
					}
					else if (field == "JN")
					{
						// Judge display order
						return string.Format("{0}", module);
					}
					else if (field == "DD")
					{
						// Dive difficulty
						return _enc.GetString(_incomingData, 78, 3).Trim();
					}
					else if (field == "RND")
					{
						// Round
						return _enc.GetString(_incomingData, 588, 2).Trim();
					}
					else if (field == "AWD")
					{
						// Awards
						return _enc.GetString(_incomingData, 117, 6).Trim();
					}
					else if (field == "CDN")
					{
						// Current diver number
						return _enc.GetString(_incomingData, 0, 2).Trim();
					}
					else if (field == "CDT")
					{
						// Current diver total
						return _enc.GetString(_incomingData, 37, 6).Trim();
					}
					else if (field == "LDN")
					{
						// These read the diver number at the start of the same 43-byte blocks used
						// by the name lookups.
						if (module == 13)
						{
							// 3rd last diver
							return _enc.GetString(_incomingData, 123, 2).Trim();
						}
						else if (module == 24)
						{
							// 2nd last diver
							return _enc.GetString(_incomingData, 166, 2).Trim();
						}
						else if (module == 30)
						{
							// last diver
							return _enc.GetString(_incomingData, 209, 2).Trim();
						}
					}
					else if (field == "LDT")
					{
						// Totals lie 37 bytes into each block (123 + 37 = 160, and so on),
						// matching the current diver's total at 37.
						if (module == 13)
						{
							// 3rd last diver
							return _enc.GetString(_incomingData, 160, 6).Trim();
						}
						else if (module == 24)
						{
							// 2nd last diver
							return _enc.GetString(_incomingData, 203, 6).Trim();
						}
						else if (module == 30)
						{
							// last diver
							return _enc.GetString(_incomingData, 246, 6).Trim();
						}
					}
					else if (field == "DN")
					{
						// Compough dive short DGP code (Division, Group, Position)
						return _enc.GetString(_incomingData, 43, 4).Trim();
					}
					else if (field == "DP")
					{
						// Compough dive posture description
						return _enc.GetString(_incomingData, 77, 1).Trim();
					}
					else if (field == "DNP")
					{
						// Compough dive short DGP code (Division, Group, Position) with the posture appended without a space
						return string.Format("{0}{1}", _enc.GetString(_incomingData, 43, 4).Trim(), _enc.GetString(_incomingData, 77, 1).Trim());
					}
					else if (field == "DS")
					{
						// DGPP - Short Dive description
						return DiveDescription.ShortDescription(string.Format("{0}{1}", _enc.GetString(_incomingData, 43, 4).Trim(), _enc.GetString(_incomingData, 77, 1).Trim()));
					}
					else if (field == "DL")
					{
						// DGPP - Long Dive description
						return DiveDescription.LongDescription(string.Format("{0}{1}", _enc.GetString(_incomingData, 43, 4).Trim(), _enc.GetString(_incomingData, 77, 1).Trim()));
					}
					else if (field == "PLT")
					{
						// Diver description / platform height
						return _enc.GetString(_incomingData, 579, 9).Trim();
					}
				}
				else if (sport == "WP")
				{
					// Fixed water polo fields: game time 0–4, shot time 5–9, timeout timer 10–14,
					// blue and white scores 15–18, timeout counts at 19 and 20. Penalty clocks are
					// 5-byte entries from _basePenaltyOffset: blue personal at +0, +7, +14 and
					// blue team at +2, +9, +16, with white shifted 21 bytes on. On OS2000, WPB is
					// read at 24 + 28 = 52.
					if (field == "GT")
					{
						// Game time 
						return _enc.GetString(_incomingData, 0, 5).Trim();
					}
					else if (field == "ST")
					{
						// Shot time
						return _enc.GetString(_incomingData, 5, 5).Trim();
					}
					else if (field == "PER")
					{
						// Period
						if (_omniSportType == OmniSportType.OS2000)
						{
							// The period byte is two bytes later on OS2000 than on OS6000, like
							// _basePenaltyOffset.
							return _enc.GetString(_incomingData, 23, 1).Trim();
						}
						else
						{
							return _enc.GetString(_incomingData, 21, 1).Trim();
						}
					}
					else if (field == "BTA")
					{
						// Blue brutality team 1
						return _enc.GetString(_incomingData, _basePenaltyOffset + 2, 5).Trim();
					}
					else if (field == "BTB")
					{
						// Blue brutality team 2
						return _enc.GetString(_incomingData, _basePenaltyOffset + 9, 5).Trim();
					}
					else if (field == "BTC")
					{
						// Blue brutality team 3
						return _enc.GetString(_incomingData, _basePenaltyOffset + 16, 5).Trim();
					}
					else if (field == "BPA")
					{
						// Blue personal 1
						return _enc.GetString(_incomingData, _basePenaltyOffset, 5).Trim();
					}
					else if (field == "BPB")
					{
						// Blue personal 2
						return _enc.GetString(_incomingData, _basePenaltyOffset + 7, 5).Trim();
					}
					else if (field == "BPC")
					{
						// Blue personal 3
						return _enc.GetString(_incomingData, _basePenaltyOffset + 14, 5).Trim();
					}
					else if (field == "WTA")
					{
						// White brutality team 1
						return _enc.GetString(_incomingData, _basePenaltyOffset + 23, 5).Trim();
					}
					else if (field == "WTB")
					{
						// White brutality team 2
						return _enc.GetString(_incomingData, _basePenaltyOffset + 30, 5).Trim();
					}
					else if (field == "WTC")
					{
						// White brutality team 3
						return _enc.GetString(_incomingData, _basePenaltyOffset + 37, 5).Trim();
					}
					else if (field == "WPA")
					{
						// White personal 1
						return _enc.GetString(_incomingData, _basePenaltyOffset + 21, 5).Trim();
					}
					else if (field == "WPB")
					{
						// White personal 2
						return _enc.GetString(_incomingData, _basePenaltyOffset + 28, 5).Trim();
					}
					else if (field == "WPC")
					{
						// White personal 3
						return _enc.GetString(_incomingData, _basePenaltyOffset + 35, 5).Trim();
					}
					else if (field == "SB")
					{
						// Blue score
						return _enc.GetString(_incomingData, 15, 2).Trim();
					}
					else if (field == "SW")
					{
						// White score
						return _enc.GetString(_incomingData, 17, 2).Trim();
					}
					else if (field == "TOT")
					{
						// Time out timer
						return _enc.GetString(_incomingData, 10, 5).Trim();
					}
					else if (field == "TOB")
					{
						// Blue timeout period
						return _enc.GetString(_incomingData, 19, 1).Trim();
					}
					else if (field == "TOW")
					{
						// White timeout period
						return _enc.GetString(_incomingData, 20, 1).Trim();
					}
				}
				else if (sport == "PC")
				{
					// Each board has a 16-byte record: number in bytes 0–1, repetitions in 8–10,
					// time in 11–15. Board 2's time is read at 16 + 11 = 27.
					if (field == "LN")
					{
						// Board number
						return _enc.GetString(_incomingData, ((module - 1) * 16), 2).Trim();
					}
					else if (field == "REP")
					{
						// Repetitions
						return _enc.GetString(_incomingData, (((module - 1) * 16) + 8), 3).Trim();
					}
					else if (field == "TM")
					{
						// Time
						return _enc.GetString(_incomingData, (((module - 1) * 16) + 11), 5).Trim();
					}
				}
			}

			// Unknown prefixes, sports, fields or modules, and lookups that bail out, all end here
			// with string.Empty.
			return string.Empty;
		}

		/// <summary>
		/// Names of control codes 0–31, indexed by the code value, used by PrettyPrintPacket.
		/// </summary>
		private static readonly List<string> ASCII = new List<string>() {"NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL",
																		 "BS", "TAB", "LF", "VT", "FF",  "CR",  "SO",  "SI",
																		 "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB",
																		 "CAN", "EM", "SUB", "ESC", "FS",  "GS",  "RS",  "US" };

		private string GetDisplayEventNumber()
		{
			// Uses the same manual override rule as the swimming branch of GetDataItem.
			int eventToUse = ManualEventHeatSelection ? ManualEventNumber : CurrentEventNumber;

			return $"{eventToUse}";
		}

		private string GetDisplayHeatNumber()
		{
			int heatToUse = ManualEventHeatSelection ? ManualHeatNumber : CurrentHeatNumber;

			return $"{heatToUse}";
		}

		public DaktronicsRtdScoreboard(string portName, int timerNumber)
		{
			TimerNumber = timerNumber;

			DisplayLinkCore displayLinkCore = DisplayLinkCore.GetDisplayLinkCore();

			// Four slots each, indexed by port or pool number 0–3. SetCurrentScoreboardState and
			// the running-time check read the state list by that index.
			CurrentSport = new List<Sport>(4);
			_currentScoreboardState = new List<ScoreboardState>(4);
			for (int i = 0; i < 4; ++i)
			{
				CurrentSport.Add(Sport.SportLoader);
				_currentScoreboardState.Add(ScoreboardState.None);
			}

			// Set default port settings
			_gPort.BaudRate = 19200;
			_gPort.ParityReplace = 0;
			_gPort.Parity = Parity.None;
			_gPort.StopBits = StopBits.One;
			_gPort.DataBits = 8;

			// Register event handler
			_gPort.DataReceived += _gPort_DataReceived;

			// The key includes TimerNumber, so each timer has its own setting. It defaults to off.
			_loggingEnabled = displayLinkCore.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Logging", TimerNumber), false);

			// Open the serial port
			if (portName == null || string.IsNullOrEmpty(portName) || !portName.StartsWith(@"COM", StringComparison.Ordinal))
			{
				// Names that are null, empty or not starting with "COM" (ordinal, case-sensitive)
				// leave the port closed, and no log file is created.
				PortOpen = false;
			}
			else
			{
				_gPort.PortName = portName;
				// PortOpen takes OpenPort's result, which is false when Open throws.
				PortOpen = OpenPort();

				if (_loggingEnabled)
				{
					// Logs go to an RtdLogs folder under the user's Personal folder, which is
					// created if missing.
					string logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RtdLogs");
					if (!Directory.Exists(logFolder))
					{
						Directory.CreateDirectory(logFolder);
					}

					// The sortable "s" timestamp has its colons removed so it can be used in a
					// file name. The file is opened for append with AutoFlush, so every line is
					// written at once.
					string logFileName = string.Format("RtdLog_{1}_{0:s}.txt", DateTime.Now, portName).Replace(":", "");
					string logFilePath = Path.Combine(logFolder, logFileName);

					_textLog = new StreamWriter(logFilePath, true);
					_textLog.AutoFlush = true;
				}
			}

			// Init class items
			ManualEventNumber = 1;
			ManualHeatNumber = 1;

			// Matches decimal sync digits, SOH, decimal offset digits, STX, the data, EOT and a
			// word-character checksum. It is not anchored. ParsePacket reads the named groups.
			_rtdLineRegex = new Regex(@"(?<SyncData>\d+)\x01(?<Offset>\d+)\x02(?<Data>.+)\x04(?<Checksum>\w+)", RegexOptions.Compiled);

			_showRunningTimeInLanes = displayLinkCore.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Running Time", TimerNumber), false);

			// OmniSport type defaults/config
			if (displayLinkCore.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OmniSport", TimerNumber), "2000") == "2000")
			{
				// Any configured value other than "2000" selects the OS6000 layout.
				_omniSportType = OmniSportType.OS2000;
				_baseLaneOffset = 222;
				_baseRecordOffset = 142;
				_basePenaltyOffset = 24;
			}
			else // 6000
			{
				_omniSportType = OmniSportType.OS6000;
				_baseLaneOffset = 200;
				_baseRecordOffset = 120;
				_basePenaltyOffset = 22;
			}

			if (displayLinkCore.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OSNameSource", TimerNumber), "OmniSport") == "OmniSport")
			{
				// Any value other than "OmniSport" reads names through DisplayLink lookups instead
				// of the stream.
				_nameDataSource = OmniSportNameSource.OmniSport;
			}
			else
			{
				_nameDataSource = OmniSportNameSource.DisplayLink;
			}

			if (displayLinkCore.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OSRecordSource", TimerNumber), "OmniSport") == "OmniSport")
			{
				// Same rule for records, set separately from names.
				_recordDataSource = OmniSportNameSource.OmniSport;
			}
			else
			{
				_recordDataSource = OmniSportNameSource.DisplayLink;
			}
		}

		/// <summary>
		/// Compute the checksum of a string by iterating over its characters (truncated to bytes) and adding
		/// the value together
		/// </summary>
		/// <param name="data">String to checksum</param>
		/// <returns>checksum value</returns>
		private int stringChecksum(string data)
		{
			// The byte cast in the foreach keeps only the low 8 bits of each char, and the sum is
			// kept as an int.
			int checksum = 0;
			foreach (byte b in data)
			{
				checksum += b;
			}

			return checksum;
		}

		private void ParsePacket(string packet)
		{
			// The packet is the text between SYN and ETB, without either of them.
			Match match = _rtdLineRegex.Match(packet);
			if (!match.Success)
			{
				// Packets that do not match are dropped without changing any state.
				return;
			}

			string syncData = match.Groups["SyncData"].Value;
			// An offset with fewer than four digits makes Substring throw, and the receive handler
			// logs the packet as BAD. "12345" keeps "2345", which is 2345.
			string offsetData = match.Groups["Offset"].Value;
			// Truncate the offset field to only account for the least 4 digits. This prevents an issue where receiving a second SOH on the first packet
			// (see observations noted in issue #469) was incorrectly interpretted as SPL 01 rather than SPL 01d).
			int offsetDataNumeric = int.Parse(offsetData.Substring(offsetData.Length - 4, 4));
			string data = match.Groups["Data"].Value;

			// Each char of the data holds one received byte; Latin-1 turns it back into that byte.
			byte[] outputBytes = _enc.GetBytes(data);

			// Parse checksum
			int parsedChecksum;
			// The checksum text is read as hexadecimal. Text that is not valid hex drops the
			// packet.
			if (!int.TryParse(match.Groups["Checksum"].Value, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out parsedChecksum))
			{
				return;
			}

			// Compute checksum
			byte localChecksum = (byte)(stringChecksum(syncData) + stringChecksum(offsetData) + stringChecksum(data) + 7);

			// Abort on checksum failure
			if (parsedChecksum != localChecksum)
			{
				// The local sum is cut to its low byte, so fields summing to 0x1A3 must carry
				// checksum text "A3". The added 7 is SOH + STX + EOT (1 + 2 + 4), the separators
				// that the groups leave out.
				return;
			}

			// Abort if the packet does not fit in the main data array
			if (offsetDataNumeric < 0 || outputBytes.Length > _incomingData.Length - offsetDataNumeric)
			{
				// The data must end inside the 4096-byte image. A packet at offset 4090, for
				// example, may carry at most 6 bytes.
				return;
			}

			// 'Memcpy' the incoming RTD data packet in to the main data array
			Array.Copy(outputBytes, 0, _incomingData, offsetDataNumeric, outputBytes.Length);

			// Check if this section corresponds to the scoreboard
			if (offsetDataNumeric == 0x0)
			{
				// A packet at offset 0 carries the 9-byte running time. Only the exact texts
				// "0.00" and "0.0" change pool 0's state; any other time leaves it as it is.
				string time = _enc.GetString(_incomingData, 0, 9).Trim();
				if (time == "0.00")
				{
					SetCurrentScoreboardState(0, ScoreboardState.Reset);
				}
				else if (time == "0.0")
				{
					SetCurrentScoreboardState(0, ScoreboardState.Running);
				}
			}
			else if (offsetDataNumeric <= 0x63 && outputBytes.Length >= 6)
			{
				// A packet starting at offset 99 or lower with at least 6 bytes makes event and
				// heat be re-read from the whole image at 99–101 and 102–104, since earlier
				// packets may have filled those bytes.
				int eventNum, heatNum;

				// Some events can run with a null event/heat number. This breaks the template logic which
				// keys off of this scoreboard state change. Set the event/heat number to a numeric zero to
				// resolve this condition.
				try
				{
					string eventText = _enc.GetString(_incomingData, 99, 3).Trim();
					if (eventText == string.Empty)
					{
						eventNum = 0;
					}
					else
					{
						eventNum = Convert.ToInt32(eventText, CultureInfo.InvariantCulture);
					}
				}
				catch (FormatException)
				{
					eventNum = 0;
				}

				try
				{
					string heatText;
					if (_omniSportType == OmniSportType.OS2000)
					{
						// The heat field starts at 103 on OS2000 and 102 on OS6000.
						heatText = _enc.GetString(_incomingData, 103, 2).Trim();
					}
					else
					{
						heatText = _enc.GetString(_incomingData, 102, 2).Trim();
					}

					if (heatText == string.Empty)
					{
						heatNum = 0;
					}
					else
					{
						heatNum = Convert.ToInt32(heatText, CultureInfo.InvariantCulture);
					}
				}
				catch (FormatException)
				{
					heatNum = 0;
				}

				// Test for Event/Heat change
				if (CurrentEventNumber != eventNum)
				{
					// An event change stores both numbers and raises only EventChange. A heat
					// change under the same event raises HeatChange. Neither is raised while
					// either number is 0, but the zero is still stored, so the next real values do
					// raise the event.
					CurrentEventNumber = eventNum;
					CurrentHeatNumber = heatNum;

					if (CurrentEventNumber != 0 && CurrentHeatNumber != 0 && EventChange != null)
					{
						EventChange(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
					}
				}
				else if (CurrentHeatNumber != heatNum)
				{
					CurrentEventNumber = eventNum;
					CurrentHeatNumber = heatNum;

					if (CurrentEventNumber != 0 && CurrentHeatNumber != 0 && HeatChange != null)
					{
						HeatChange(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
					}
				}
			}
		}

		/// <summary>
		/// Data received from serial port
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _gPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// The port can be closed between the event being raised and handled, so the buffer
			// size is read only while it is open. Read may return fewer bytes than asked, and the
			// buffer is cut to those.
			byte[] buffer = new byte[_gPort.IsOpen ? _gPort.BytesToRead : 0];

			if (_gPort.IsOpen)
			{
				Array.Resize(ref buffer, _gPort.Read(buffer, 0, buffer.Length));

				for (int i = 0; i < buffer.Length; ++i)
				{
					byte currByte = buffer[i];

					// Bytes outside a packet are ignored until a SYN arrives. Inside a packet,
					// every byte up to ETB is kept, including another SYN. SYN and ETB themselves
					// are never stored.
					if (_inPacket)
					{
						if (currByte == ETB)
						{
							string packet = _currentPacket.ToString();
							try
							{
								// Any exception while parsing is caught so the handler keeps
								// reading. With logging on, the packet is written with a BAD
								// prefix.
								ParsePacket(packet);
							}
							catch (Exception)
							{
								if (_loggingEnabled && _textLog != null)
								{
									_textLog.Write("BAD:{0:HH:mm:ss.fff};", DateTime.Now);
									_textLog.WriteLine(PrettyPrintPacket(packet));
								}
							}

							try
							{
								// Every finished packet is logged with a millisecond timestamp,
								// after any BAD line. Errors while writing the log are ignored.
								if (_loggingEnabled && _textLog != null)
								{
									// Log to file 
									_textLog.Write("{0:HH:mm:ss.fff};", DateTime.Now);
									_textLog.WriteLine(PrettyPrintPacket(packet));
								}
							}
							catch (Exception)
							{
							}

							// Cleared whether parsing worked or not, so the next SYN starts a
							// fresh packet.
							_inPacket = false;
						}
						else
						{
							// Each byte is stored as the char of the same value, and Latin-1 in
							// ParsePacket turns it back.
							_currentPacket.Append((char)currByte);
						}
					}
					else if (currByte == SYN)
					{
						_inPacket = true;
						_currentPacket = new StringBuilder();
					}
				}
			}
		}

		private static string PrettyPrintPacket(string packet)
		{
			StringBuilder sb = new StringBuilder();

			// The SYN and ETB markers are written around the content, since the stored packet
			// leaves them out.
			sb.Append("[SYN]");
			foreach (char b in packet)
			{
				// Codes 0–30 print as bracketed names, for example 0x01 as [SOH]. Printable ASCII
				// prints as is. Everything else, including 31 and bytes of 127 and above, prints
				// as two hex digits and a space.
				if (b < 31)
				{
					sb.AppendFormat("[{0}]", ASCII[b]);
				}
				else if (b == ' ')
				{
					sb.Append(' ');
				}
				else if (b == '|')
				{
					sb.Append(('|'));
				}
				else if (b >= '!' && b <= '~')
				{
					sb.Append(b);
				}
				else
				{
					sb.AppendFormat("{0:X2} ", (byte)b);
				}
			}
			sb.Append("[ETB]");

			return sb.ToString();
		}

		/// <summary>
		/// Always returns false, whatever the arguments.
		/// </summary>
		public bool DecPointLit(int poolNumber, int module, int digit)
		{
			return false;
		}
	}
}
