/*
 * Connects up to four scoreboard timers and a meet-manager serial port to the display core, and
 * answers the core's requests for text and bitmap data codes. The constructor reads configuration
 * through the core singleton and builds one scoreboard object per timer slot. The class picks each
 * scoreboard type from the configured protocol, the license features and the detected FTDI adapter
 * ports. Every scoreboard's events feed both the meet-manager port and local handlers that can
 * trigger auto-switch files. Data requests look codes up in one static table, merged from several
 * data classes in the static constructor, then read from results, team scores, diving data or the
 * scoreboard for the requested timer. Sport windows are created lazily and kept in a dictionary,
 * and ReinitializeComPorts rebuilds the scoreboards in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Welvanix.DisplayLink.Interfaces.Inputs;
using LanviTia.SynchroMM.Applications.StaticClasses;
using Welvanix.DisplayLink.CentralCore;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;


namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
	/// <summary>
	/// Link demand: the immediate caller must be signed with the strong-name public key held in
	/// ExePublicKey.
	/// </summary>
	[StrongNameIdentityPermission(SecurityAction.LinkDemand, PublicKey = ExePublicKey)]
    [ModuleName("WELVANIX Aquatic Sports")]
	internal sealed class ZalbeTraInput : IDataInput
	{
		/// <summary>
		/// The core must be fetched before InitializeComPorts, which reads all its settings from
		/// the core's Config. Field initializers have already run, so the scoreboard list and
		/// window dictionary exist. Setting _authenticated here lets GetDataItem serve data without
		/// a prior Authenticate call.
		/// </summary>
		public ZalbeTraInput()
		{
			this.dlc = DisplayLinkCore.GetDisplayLinkCore();
			this._authenticated = true;

			this.InitializeComPorts(true);
		}

		/// <summary>
		/// With firstTime true the meet-manager port is created once. With false it is kept, and
		/// only the scoreboards are rebuilt. Slot i-1 holds timer i. If the list already has i
		/// entries the slot is overwritten in place, otherwise the new scoreboard is appended. On
		/// the first call the list starts empty, so timers 1 to 4 are appended at indexes 0 to 3.
		/// </summary>
		private void InitializeComPorts(bool firstTime)
		{
			if (firstTime)
			{
				string meetManPortName = "";
				// When the meet manager is disabled the port is still constructed, but with an
				// empty port name.
				if (this.dlc.Config.GetValue<bool>("ZalbeTra", "MeetManEnabled", false))
				{
					meetManPortName = this.dlc.Config.GetValue<string>("ZalbeTra", "MeetManPortName", "");
				}
				
				this.meetManComPort = new MeetManagerComPort(meetManPortName)
				{
					SportWindows = _sportWindows,
				};

				// TeamScores keeps a static reference to the same port object, so both share one
				// connection.
				TeamScores.meetManComPort = meetManComPort;			
			}

			// Adapter names select FTDI ports. A null result stays null through ?.ToList().
			// Interface hub ports are added only when the adapter list itself is non-null, so with
			// no adapters portNames stays empty.
			List<string> hostComPorts = FtdiHelper.GetAllFtdiComPorts("2.4 GHz SCBD Adapter")?.ToList();
			List<string> interfaceHubPorts = FtdiHelper.GetAllFtdiComPorts("Interface Hub")?.ToList();

			List<string> portNames = new List<string>();
			if (hostComPorts != null)
			{
				if (interfaceHubPorts != null)
				{
					hostComPorts.AddRange(interfaceHubPorts);
				}
				portNames = hostComPorts.ToList();
			}

			// i is 1-based because it appears in config keys, e.g. timer 2 reads "WELVANIX Timer 2
			// Enabled" and "WELVANIX Timer 2 Port".
			for(int i = 1; i <= NumberOfScoreboardInputs; ++i)
			{
				string portName = "";
				// A disabled timer keeps an empty port name but still gets a scoreboard object, so
				// the list always reaches four entries.
				if (this.dlc.Config.GetValue<bool>("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Enabled", i), false))
				{
					portName = this.dlc.Config.GetValue<string>("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Port", i), "");
				}

				string protocol = "Colorado";
				// The protocol is read even for a disabled timer. A missing setting gives
				// "Colorado", which falls to the last branch.
				protocol = this.dlc.Config.GetValue<string>("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Protocol", i), "Colorado");

				IScoreboardInput scoreboard;
				// Galactica and DAK RTD are honored only with the "OtherTimers" license feature. A
				// null feature list counts as unlicensed, and an unlicensed choice falls through
				// to the port and WA-2/Gen7 test below.
				if (protocol == "Galactica" && (this.dlc.LicenseFeatures?.Contains("OtherTimers") ?? false))
				{

					if (this.scoreboardInputs.Count >= i)
					{
						IScoreboardInput otherScoreboard = new OmegaGalacticaScoreboard(portName, i);
						scoreboardInputs[i - 1] = otherScoreboard;
						scoreboard = otherScoreboard;
					}
					else
					{
						this.scoreboardInputs.Add(new OmegaGalacticaScoreboard(portName, i));
						scoreboard = this.scoreboardInputs.Last();
					}
				}

				else if (protocol == "DAK RTD" && (this.dlc.LicenseFeatures?.Contains("OtherTimers") ?? false))
                {
					if (this.scoreboardInputs.Count >= i)
					{
						IScoreboardInput otherScoreboard = new DaktronicsRtdScoreboard(portName, i);
						scoreboardInputs[i - 1] = otherScoreboard;
						scoreboard = otherScoreboard;
					}
					else
					{
						this.scoreboardInputs.Add(new DaktronicsRtdScoreboard(portName, i));
						scoreboard = this.scoreboardInputs.Last();
					}
				}

				else if (portNames.Contains(portName) || protocol =="WA-2/Gen7")           
			    {
					if (this.scoreboardInputs.Count >= i)
					{
						IScoreboardInput v2Scoreboard = new WelvanixEnhancedScoreboard(portName);
						scoreboardInputs[i - 1] = v2Scoreboard;
						scoreboard = v2Scoreboard;
					}
					else
					{
						this.scoreboardInputs.Add(new WelvanixEnhancedScoreboard(portName));
						scoreboard = this.scoreboardInputs.Last();
					}	
                }
				else
                {
					if (this.scoreboardInputs.Count >= i)
					{
						IScoreboardInput v1Scoreboard = new ColoradoStandardScoreboard(portName);
						scoreboardInputs[i - 1] = v1Scoreboard;
						scoreboard = v1Scoreboard;
					}
					else
					{
						this.scoreboardInputs.Add(new ColoradoStandardScoreboard(portName));
						scoreboard = this.scoreboardInputs.Last();
					}
				}

				// Set on every type, including the two that also received i in their constructors.
				scoreboard.TimerNumber = i;
				// The same meet-manager handler takes both event and heat changes. This set of
				// subscriptions must match the removals in ReinitializeComPorts exactly.
				scoreboard.EventChange += this.meetManComPort.EventHeatChanged;
				scoreboard.HeatChange += this.meetManComPort.EventHeatChanged;
				scoreboard.EventChange += ZalbeTraInput_EventChanged;
                scoreboard.HeatChange += ZalbeTraInput_HeatChanged;
                scoreboard.ScoreboardStart += ZalbeTraInput_ScoreboardStart;
                scoreboard.ScoreboardReset += ZalbeTraInput_ScoreboardReset;
                scoreboard.ScoreboardBlank += ZalbeTraInput_TotalBlanked;
                scoreboard.ScoreboardBlankWithTime += ZalbeTraInput_BlankedWithTime;
                scoreboard.NextDiver += ZalbeTraInput_NextDiver;
                scoreboard.DiverScores += ZalbeTraInput_DiverScores;

                // Each new scoreboard copies the current event/heat source setting. A later change
                // to that setting reaches the scoreboards only when they are rebuilt.
                scoreboard.ManualEventHeatSelection = SwimmingData.EventHeatDataSource == (int)SwimmingData.EventHeatSource.Manual;
            }
		}
		
		/// <summary>
		/// Expects the list to hold all NumberOfScoreboardInputs entries, since it indexes 0 to 3
		/// directly. Handlers are removed before Dispose so the discarded scoreboard stops calling
		/// into this object and the meet-manager port. Each slot is then nulled so
		/// InitializeComPorts(false) finds Count ≥ i and replaces every slot in place.
		/// </summary>
		internal void ReinitializeComPorts()
		{
			for (int i = 0; i < NumberOfScoreboardInputs; ++i)
			{
				this.scoreboardInputs[i].EventChange -= this.meetManComPort.EventHeatChanged;
				this.scoreboardInputs[i].HeatChange -= this.meetManComPort.EventHeatChanged;
				this.scoreboardInputs[i].EventChange -= ZalbeTraInput_EventChanged;
                this.scoreboardInputs[i].HeatChange -= ZalbeTraInput_HeatChanged;
                this.scoreboardInputs[i].ScoreboardStart -= ZalbeTraInput_ScoreboardStart;
                this.scoreboardInputs[i].ScoreboardReset -= ZalbeTraInput_ScoreboardReset;
                this.scoreboardInputs[i].ScoreboardBlank -= ZalbeTraInput_TotalBlanked;
                this.scoreboardInputs[i].ScoreboardBlankWithTime -= ZalbeTraInput_BlankedWithTime;
                this.scoreboardInputs[i].NextDiver -= ZalbeTraInput_NextDiver;
                this.scoreboardInputs[i].DiverScores -= ZalbeTraInput_DiverScores;

                this.scoreboardInputs[i].Dispose();
				this.scoreboardInputs[i] = null;
			}

			// false keeps the existing meet-manager port, whose reference TeamScores and the forms
			// also hold.
			this.InitializeComPorts(false);
			
			// Refresh data on the open forms
			(this._sportWindows["Diving"] as Form_Diving)?.Form_Diving_Load(this._sportWindows["Diving"] as Form_Diving, null);
			(this._sportWindows[SwimmingWindowName] as Form_Swimming)?.Form_Swimming_Load(this._sportWindows[SwimmingWindowName] as Form_Swimming, null);
		}

		/// <summary>
		/// Standard dispose pattern: the work happens in Dispose(true), and finalization is
		/// suppressed afterwards.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the isDisposing path releases anything, so the finalizer path is a no-op. The
		/// meet-manager port is closed before it is disposed. Every scoreboard in the list is
		/// disposed, and then the static SwimmingResults and TeamScores are shut down.
		/// </summary>
		private void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				this.meetManComPort?.ClosePort();
				this.meetManComPort.Dispose();
				for (int i = 0; i < this.scoreboardInputs.Count; ++i)
				{
					this.scoreboardInputs[i].Dispose();
				}
                SwimmingResults.Shutdown();
				TeamScores.Shutdown();
			}
		}

		/// <summary>
		/// Runs only if Dispose was never called, and releases nothing.
		/// </summary>
		~ZalbeTraInput()
		{
			this.Dispose(false);
		}

		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "Used internally, this is not an exposed member.")]
		public Dictionary<string, TemplateDataItem> ItemList
		{
			// Returns the static dictionary itself, shared by every instance.
			get { return items; }
		}

		/// <summary>
		/// Returns null for a code that is not in the merged table.
		/// </summary>
		public TemplateDataFormat? GetDataFormat(string code)
		{
			if (this.ItemList.TryGetValue(code, out TemplateDataItem value))
				return value.Format;

			return null;
		}

		/// <summary>
		/// An unknown code gives an empty string rather than null.
		/// </summary>
		public string GetItemDescription(string code)
		{
			if (this.ItemList.TryGetValue(code, out TemplateDataItem value))
				return value.Description;

			return string.Empty;
		}

		/// <summary>
		/// source is 1-based, with null or 0 treated as timer 1. For example, source 3 decodes to
		/// slot 2, and source 5 decodes to 4, which fails the &lt; 4 test and returns an empty
		/// string.
		/// </summary>
		public string GetDataItem(string code, int? source, int? index, int? repeatOffset, string options)
		{
			int decodeSource = source ?? 0;
			decodeSource = source > 0 ? source.Value - 1 : source ?? 0;

			if (this._authenticated && decodeSource < 4)
			{
				// Of the codes not in the table, only the diving cast-out code is answered. Any
				// other unknown code returns an empty string.
				if (!this.ItemList.TryGetValue(code, out TemplateDataItem tableEntry))
            	{
                    if (code == "SCBD_DV_CAST")
                    {
                        // If the slot is null or the decimal point is unlit, the result is "in".
                        // Otherwise the two DivingData flags choose the result: both set gives
                        // "both", strikethrough only gives "out", fade only gives "fade", and
                        // neither gives "none".
                        return this.scoreboardInputs[decodeSource] != null && this.scoreboardInputs[decodeSource].DecPointLit(repeatOffset ?? 0, index ?? 0, 4)
                            ? (DivingData.StrikethroughCastOut ? (DivingData.FadeCastOut ? "both" : "out") : DivingData.FadeCastOut ? "fade" : "none")
                            : "in";
					}
                }
				else
            	{
                    // Result codes are served from the static SwimmingResults whatever timer was
                    // requested. Title and official tag need no row.
                    if (code.Contains("_SR_"))
					{
						if (code == "MM_SR_TI")
						{
							return SwimmingResults.Results.Title;
						}
						else if (code == "MM_SR_OFF")
						{
							return SwimmingResults.Results.OfficialTag;
						}

						// Results
						int mod = SwimmingResults.TranslateModule(index ?? tableEntry.Module);
						if (mod != -1 && mod < SwimmingResults.Results.Count)
						{
							switch (code)
							{
								case "MM_SR_R": return SwimmingResults.Results[mod].Rank ?? "";
								case "MM_SR_N": return SwimmingResults.Results.GetName(mod) ?? "";
                                case "MM_SR_A": return SwimmingResults.Results[mod].Age ?? "";
                                case "MM_SR_TM": return SwimmingResults.Results[mod].Team ?? "";
								case "MM_SR_T": return SwimmingResults.Results[mod].Time ?? "";
							}
						}
					}
					else if (code.Contains("_TS_"))
					{
						// The list comes from TeamScores, which decides the combined, women's or
						// men's list. Any team-score read during second 0 of a minute sets
						// FirstTimeDisplayed.
						TeamScoreData teamScores = TeamScores.GetCurrentScoreList();
						int mod = TeamScores.TranslateModule(index ?? tableEntry.Module, teamScores);
						if (mod != -1 && mod < teamScores.Count)
						{
							if (DateTime.Now.Second == 0)
							{
								TeamScores.FirstTimeDisplayed = true;
							}

							switch (code)
							{
								case "MM_TS_R": return teamScores[mod].Rank ?? "";
								case "MM_TS_N": return teamScores[mod].Name ?? "";
								case "MM_TS_A": return teamScores[mod].Abbreviation ?? "";
								// Optional digits only, e.g. 123.456 gives "123.46" and a score of
								// 0 gives an empty string.
								case "MM_TS_S": return teamScores[mod].Score.ToString("###.##");
								case "MM_TS_W":
									// Reference equality tells which list was returned. An
									// unmatched list breaks out and yields an empty string.
									if (teamScores == TeamScores.CombinedScores) return "Combined Team Scores";
                                    if (teamScores == TeamScores.WomensScores) return "Women's Team Scores";
                                    if (teamScores == TeamScores.MensScores) return "Men's Team Scores";
                                    break;
								// A ScoreThru of 999 shows "ALL"; any other value prints as a
								// number, e.g. 5 gives "5".
								case "MM_TS_T": return teamScores.ScoreThru == 999 ? "ALL" : teamScores.ScoreThru.ToString();
							}
						}
					}
					else if (this.scoreboardInputs[decodeSource] != null && this.scoreboardInputs[decodeSource].PortOpen)
                	{
						return this.scoreboardInputs[decodeSource].GetDataItem(decodeSource, code, index, options, repeatOffset, tableEntry);
                	}
					else if (tableEntry.AppendDefault)
					{
						return string.Format(CultureInfo.InvariantCulture, "{0}{1}", tableEntry.DefaultValue, index);
					}
					else
					{
						return tableEntry.DefaultValue;
					}
				}
            }
			return string.Empty;
		}

		/// <summary>
		/// The code's substring chooses the branch. Each branch decodes source to a slot as
		/// GetDataItem does, and the method returns null when no branch produces a graphic.
		/// </summary>
		public Bitmap GetDataItemBMP(string code, int? source, int? index, int? repeatOffset, string options)
		{
            Bitmap bmp = null;
            // As in GetDataItem, only timers 1 to 4 are served; a higher source gives no bitmap.
            if (this.ItemList.TryGetValue(code, out TemplateDataItem value) && (source ?? 0) <= NumberOfScoreboardInputs)
            {
                // Enhanced scoreboards look graphics up by dive name. Other scoreboards look them
                // up by parsed dive number.
                if (code.Contains("DV_CF"))
                {
                    int sourceDecode = source ?? 0;
                    sourceDecode = source > 0 ? source.Value - 1 : source ?? 0;

					if (this.scoreboardInputs[sourceDecode] is WelvanixEnhancedScoreboard)
                    {
                        int templateInputIndex = 0;
                        bool validInputIndex = false;
                        if (index.HasValue)
                        {
                            // Indexes 1 to 3 pass through, and 16 to 31 shift down by 15, e.g. 20
                            // becomes 5; these read the scoreboard's dive name. Index 4 leaves
                            // validInputIndex false, so the meet-manager dive name is used
                            // instead. Any other index, or none, gives no bitmap.
                            switch (index.Value)
                            {
                                case 1:
                                case 2:
                                case 3:
                                    templateInputIndex = index.Value;
                                    validInputIndex = true;
                                    break;
                                case 4:
                                    templateInputIndex = 12;
                                    break;
                                default:
                                    if (index.HasValue && index >= 16 && index <= 31)
                                    {
                                        templateInputIndex = index.Value - (15);
                                        validInputIndex = true;
                                    }
                                    else
                                    {
                                        return bmp;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            return bmp;
                        }

                        string diveName = null;
                        // The meet-manager branch passes the table entry's own module, not
                        // templateInputIndex.
                        if (validInputIndex)
                        {
                            if (this.ItemList.TryGetValue("SCBD_DR_TM", out TemplateDataItem scoreboardDiveName))
                                diveName = this.scoreboardInputs[sourceDecode].GetDataItem(sourceDecode, "SCBD_DR_TM", templateInputIndex, options, repeatOffset, scoreboardDiveName);
                        }
                        else
                        {
                            if (this.ItemList.TryGetValue("MM_DV_AF", out TemplateDataItem meetManDiveName))
                                diveName = this.scoreboardInputs[sourceDecode].GetDataItem(sourceDecode, "MM_DV_AF", meetManDiveName.Module, options, repeatOffset, meetManDiveName);
                        }

                        if (!string.IsNullOrEmpty(diveName))
                        {
                            bmp = DivingData.GetResultGraphic(diveName);
                        }
                    }
					else
					{
						// Fixed index map for the dive-number item: 1→13, 2→24, 3→30, 4→12. Other
						// indexes give no bitmap.
						int templateInputIndex = 0;
						if (index.HasValue)
						{
							switch (index.Value)
							{
								case 1: templateInputIndex = 13; break;
								case 2: templateInputIndex = 24; break;
								case 3: templateInputIndex = 30; break;
								case 4: templateInputIndex = 12; break;
								default: return bmp;
							}
						}
						else
						{
							return bmp;
						}

						// A null slot yields "x", which fails int.TryParse and so gives no bitmap.
						if (this.ItemList.TryGetValue("SCBD_DV_CDN", out TemplateDataItem scoreboardDiveNum) && int.TryParse(this.scoreboardInputs[sourceDecode]?.GetDataItem(sourceDecode, "SCBD_DV_CDN", templateInputIndex, options, repeatOffset, scoreboardDiveNum) ?? "x", out int diveNum))
						{
							bmp = DivingData.GetResultGraphic(sourceDecode, diveNum);
						}
					}
                }

                else if (code.Contains("SW_CF"))
                {
                    // Event and heat come from the manual selection when that mode is on,
                    // otherwise from the scoreboard. The enhanced type keeps them per pool,
                    // indexed by repeatOffset. Any other type leaves both at 0.
                    int sourceDecode = source ?? 0;
                    sourceDecode = source > 0 ? source.Value - 1 : source ?? 0;
                    string team = null;

                    int eventNum = 0;
                    int heatNum = 0;

	                if (this.scoreboardInputs[sourceDecode] is WelvanixEnhancedScoreboard v2scoreboard)
                    {
                        eventNum = v2scoreboard.ManualEventHeatSelection ? v2scoreboard.ManualEventNumber : v2scoreboard.CurrentEventNumber[repeatOffset ?? 0];
                        heatNum = v2scoreboard.ManualEventHeatSelection ? v2scoreboard.ManualHeatNumber : v2scoreboard.CurrentHeatNumber[repeatOffset ?? 0];
                    }

                    else if (this.scoreboardInputs[sourceDecode] is ColoradoStandardScoreboard v1scoreboard)
                    {
                        eventNum = v1scoreboard.ManualEventHeatSelection ? v1scoreboard.ManualEventNumber : v1scoreboard.CurrentEventNumber;
                        heatNum = v1scoreboard.ManualEventHeatSelection ? v1scoreboard.ManualHeatNumber : v1scoreboard.CurrentHeatNumber;
                    }

                    // The lane item is always read with the Colorado standard table entry,
                    // whatever the scoreboard type.
                    string lane = this.scoreboardInputs[sourceDecode]?.GetDataItem(sourceDecode, "SCBD_SW_LN", index, options, repeatOffset,
                                                                                   ColoradoStandardScoreboard.AvailableItems["SCBD_SW_LN"]);
                    // The lane text is parsed as hex, e.g. "A" gives 10. It is then adjusted for
                    // the first-lane setting before the team lookup.
                    if (!string.IsNullOrEmpty(lane) && int.TryParse(lane, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int laneNum))
                    {
                        laneNum = ColoradoStandardScoreboard.GetCorrectLaneNumber(laneNum, SwimmingData.FirstLaneOne);
	                    team = SwimmingData.GetTeam(sourceDecode, laneNum, eventNum, heatNum);
                    }

                    if (!string.IsNullOrEmpty(team))
                    {
                        bmp = DivingData.GetResultGraphic(team);
                    }
                }
                else if (code.Contains("SR_CF"))
                {
                    // Uses the same row translation as the text results codes, and the graphic is
                    // keyed by that row's team.
                    int mod = SwimmingResults.TranslateModule(index ?? value.Module);
                    if (mod != -1 && mod < SwimmingResults.Results.Count)
	                {
                        bmp = DivingData.GetResultGraphic(SwimmingResults.Results[mod].Team);
	                }
                }
                else if (code.Contains("TS_CF"))
                {
                    // The graphic is keyed by the team abbreviation of the translated row in the
                    // current score list.
                    TeamScoreData teamScores = TeamScores.GetCurrentScoreList();
                    int mod = TeamScores.TranslateModule(index ?? value.Module, teamScores);
                    if (mod != -1 && mod < teamScores.Count)
	                {
		                bmp = DivingData.GetResultGraphic(teamScores[mod].Abbreviation);
	                }
                }
                else if (code.Contains("DR_CF"))
                {
                    // Only enhanced scoreboards supply a dive-description graphic; other types
                    // leave bmp null.
                    int sourceDecode = source ?? 0;
                    sourceDecode = source > 0 ? source.Value - 1 : source ?? 0;

	                if (this.scoreboardInputs[sourceDecode] is WelvanixEnhancedScoreboard scoreboardInput)
	                {
		                bmp = DivingData.GetResultGraphic(scoreboardInput.GetDataItem(sourceDecode, "SCBD_DR_TM", index, options, repeatOffset, DiveDescription.AvailableItems["SCBD_DR_TM"]));
	                }
                }                
                else if (code.Contains("WP_BCF") || code.Contains("WP_WCF"))
                {
                    int sourceDecode = source ?? 0;
                    sourceDecode = source > 0 ? source.Value - 1 : source ?? 0;

                    // The flag passed to TeamName is whether the code contains the character 'B'
                    // anywhere.
                    bmp = DivingData.GetResultGraphic(PoloData.TeamName(code.Contains('B'), sourceDecode));
                }
            }
            return bmp;
		}

		/// <summary>
		/// Returns the plain default unless the entry appends the index. Swimming codes with index
		/// 23 or 24 append 11 or 12, diving judge codes with 27 or 28 append 10 or 11, and any
		/// other index is appended as given. A null index fails both range tests and appends
		/// nothing.
		/// </summary>
		public string GetDataItemDefault(string code, int? source, int? index, int? repeatOffset, string options)
		{
			if (this.ItemList.TryGetValue(code, out TemplateDataItem value))
			{
				if (!value.AppendDefault)
				{
					return value.DefaultValue;
				}
				else
				{
					if (code.Contains("SW_LN") || code.Contains("SW_PL") || code.Contains("SW_TM") || code.Contains("SW_NM") || code.Contains("SW_AF"))
					{
						if (index >= 23 && index <= 24)
						{
							index = index == null ? null : index - 12;
						}
					}
                    else if (code.Contains("DV_JN") || code.Contains("DV_JA"))
                    {
						if (index >= 27 && index <= 28)
                        {
							index = index == null ? null : index - 17;
						}
                    }
					return string.Format(CultureInfo.InvariantCulture, "{0}{1}", value.DefaultValue, index);
				}
			}
			return string.Empty;
		}

		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "Used internally, this is not an exposed member.")]
		public List<string> WindowList
		{
			// Builds a new list on each call and includes windows not yet created.
			get { return this._sportWindows.Keys.ToList(); }
		}

		/// <summary>
		/// A name outside the dictionary is ignored. A null value means the window has not been
		/// created, so one is built and stored, replacing the null entry, then shown. Later calls
		/// re-show the stored instance. Swimming, Team Scores and Results forms get the shared
		/// meet-manager port.
		/// </summary>
		public void ShowWindow(string winToShow, DockPanel dockPanel)
		{
			if (_sportWindows.TryGetValue(winToShow, out DockContent value))
			{
				if (value != null)
				{
					value.Show(dockPanel, DockState.Document);
				}
				else
				{
					DockContent windowCreated = null;
					switch (winToShow)
					{
						case SwimmingWindowName:
							windowCreated = new Form_Swimming(this)
							{
								MeetManComPort = this.meetManComPort
							};
							break;

						case "Diving":
							windowCreated = new Form_Diving(this);
							break;
						
						case "Water Polo":
							windowCreated = new Form_Polo(this);
							break;

						case "Synchro":
							windowCreated = new Form_Synchro(this);
							break;

						case "Team Scores":
							windowCreated = new Form_TeamScores
							{
								MeetManComPort = this.meetManComPort
							};
							break;

                        case "Results":
							windowCreated = new Form_Results
							{
								MeetManComPort = this.meetManComPort
							};
                            break;
					}

					if (windowCreated != null)
					{
						this._sportWindows.Remove(winToShow);
						this._sportWindows.Add(winToShow, windowCreated);
						windowCreated.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an unknown module, or if the resource is not a Bitmap.
		/// </summary>
		public Bitmap GetModuleIcon(string module)
		{
			switch (module)
			{
				case SwimmingWindowName: return Properties.Resources.ResourceManager.GetObject("SWIMMING") as Bitmap;
				case "Diving": return Properties.Resources.ResourceManager.GetObject("DIVING") as Bitmap;
				case "Water Polo": return Properties.Resources.ResourceManager.GetObject("WATERPOLO") as Bitmap;
				case "Synchro": return Properties.Resources.ResourceManager.GetObject("SYNCHROSWIM") as Bitmap;
				case "Team Scores": return Properties.Resources.ResourceManager.GetObject("TEAMSCORES") as Bitmap;
                case "Results": return Properties.Resources.ResourceManager.GetObject("RESULTS") as Bitmap;
				default: return null;
			}
		}

		public List<string> OptionPanelList
		{
			// A new single-entry list is returned each time.
			get { return new List<string>() { "General" }; }
		}

		/// <summary>
		/// Only "General" is recognised; any other name returns null.
		/// </summary>
		public OptionPanel GetOptionPanel(string optionPanel)
		{
			if (optionPanel == "General")
			{
				return new OptionPanel_General(this);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// hostAuth is not read. The flag is set and an empty string is returned.
		/// </summary>
		public string Authenticate(string hostAuth)
		{
			this._authenticated = true;
			return string.Empty;
		}

		/// <summary>
		/// Each static data class writes its own file, in this order.
		/// </summary>
		public void SaveDataToDisk()
		{
			TeamScores.SaveDataToDisk();
            SwimmingResults.SaveDataToDisk();
            SwimmingData.SaveDataToDisk();
            PoloData.SaveDataToDisk();
            DivingData.SaveDataToDisk();
            SynchroData.SaveDataToDisk();
        }

        /// <summary>
        /// Each static data class reloads its own file, in this order.
        /// </summary>
        public void LoadDataFromDisk()
        {
            SwimmingData.LoadFromFile();
            SwimmingResults.LoadFromFile();
            DivingData.LoadFromFile();
            PoloData.LoadFromFile();
            TeamScores.LoadFromFile();
            SynchroData.LoadFromFile();
        }

        /// <summary>
        /// Each auto-switch handler reads its enabled flag and file name from the "AutoSwitch"
        /// config section when the event fires. Config changes therefore apply without rewiring.
        /// This one acts only for pool 0 while that pool's sport is swimming.
        /// </summary>
        private void ZalbeTraInput_ScoreboardReset(object sender, ScoreboardEventArgs e)
        {
            if (sender is IScoreboardInput scoreboard && this.dlc.Config.GetValue<bool>("AutoSwitch", "OnResetEnabled", false) && 
                scoreboard.CurrentSport[e.PoolNumber] == Sport.Swimming && e.PoolNumber == 0)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnResetFile", ""));
            }
        }

        /// <summary>
        /// Same rule as the reset handler, with the start keys.
        /// </summary>
        private void ZalbeTraInput_ScoreboardStart(object sender, ScoreboardEventArgs e)
        {
            if (sender is IScoreboardInput scoreboard && this.dlc.Config.GetValue<bool>("AutoSwitch", "OnStartEnabled", false) && 
                scoreboard.CurrentSport[e.PoolNumber] == Sport.Swimming && e.PoolNumber == 0)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnStartFile", ""));
            }
        }

        /// <summary>
        /// Same rule, with the event keys. It runs alongside the meet-manager handler subscribed to
        /// the same event.
        /// </summary>
        private void ZalbeTraInput_EventChanged(object sender, EventHeatChangeEventArgs e)
        {
            if (sender is IScoreboardInput scoreboard && this.dlc.Config.GetValue<bool>("AutoSwitch", "OnEventEnabled", false) && 
                scoreboard.CurrentSport[e.PoolNumber] == Sport.Swimming && e.PoolNumber == 0)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnEventFile", ""));
            }
        }
        
        /// <summary>
        /// Same rule, with the heat keys.
        /// </summary>
        private void ZalbeTraInput_HeatChanged(object sender, EventHeatChangeEventArgs e)
        {
            if (sender is IScoreboardInput scoreboard && this.dlc.Config.GetValue<bool>("AutoSwitch", "OnHeatEnabled", false) && 
                scoreboard.CurrentSport[e.PoolNumber] == Sport.Swimming && e.PoolNumber == 0)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnHeatFile", ""));
            }
        }

        /// <summary>
        /// No sport test here. If auto-switch on blank is off but a graphics output is active,
        /// output 0 is cleared instead.
        /// </summary>
        private void ZalbeTraInput_TotalBlanked(object sender, ScoreboardEventArgs e)
        {
            if (this.dlc.Config.GetValue<bool>("AutoSwitch", "OnBlankEnabled", false) && e.PoolNumber == 0)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnBlankFile", ""));
            }
            else if (this.dlc.ActiveGraphicsOutputs.Count > 0 && e.PoolNumber == 0)
            {
                this.dlc.ClearGraphicsOutput(0);
            }
        }

        /// <summary>
        /// Pool 0 is tested before the sport lookup, and only swimming triggers the switch.
        /// </summary>
        private void ZalbeTraInput_BlankedWithTime(object sender, ScoreboardEventArgs e)
        {
            if (sender is IScoreboardInput scoreboard && this.dlc.Config.GetValue<bool>("AutoSwitch", "OnBlankWithTimeEnabled", false) && 
                e.PoolNumber == 0 && scoreboard.CurrentSport[e.PoolNumber] == Sport.Swimming)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnBlankWithTimeFile", ""));
            }
        }

        /// <summary>
        /// Diving handlers skip the sport test; they need only pool 0 and the enabled flag.
        /// </summary>
        private void ZalbeTraInput_NextDiver(object sender, ScoreboardEventArgs e)
        {
            if (sender is IScoreboardInput && this.dlc.Config.GetValue<bool>("AutoSwitch", "OnNextDiverEnabled", false) && e.PoolNumber == 0)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnNextDiverFile", ""));
            }
        }

        /// <summary>
        /// Same rule as NextDiver, with the diver-scores keys.
        /// </summary>
        private void ZalbeTraInput_DiverScores(object sender, ScoreboardEventArgs e)
        {
            if (sender is IScoreboardInput && this.dlc.Config.GetValue<bool>("AutoSwitch", "OnDiverScoresEnabled", false) && e.PoolNumber == 0)
            {
                this.dlc.TriggerAutoSwitch(this.dlc.Config.GetValue<string>("AutoSwitch", "OnDiverScoresFile", ""));
            }
        }

        #region Data Items
        /// <summary>
        /// Hex form of a strong-name public key, used by the link demand above and by the
        /// entry-assembly check in the static constructor.
        /// </summary>
        private const string ExePublicKey = "002400000480000094000000060200000024000052534131000400000100010003A3416B5CFA322CA0965F80A95F37AEB929298B134DFA5F13EA297FD18C571C62880830B55F56A02D317C48B12EC8FCA8605FB48C7E91CE50DB851AE3D1F851B31217386C5DBAD56BD1C47E216B1C738FEF13E2388EC9A77E6902D19F1E20B21920A7EB94664AD6649FE4F86E99CEE5A67DB16C81E9DAFA8D5122C4CA5939C2";
		
		/// <summary>
		/// Fixed count of timer slots; the list starts empty with this capacity.
		/// </summary>
		internal const int NumberOfScoreboardInputs = 4;
		internal List<IScoreboardInput> scoreboardInputs = new List<IScoreboardInput>(NumberOfScoreboardInputs);
		
		/// <summary>
		/// Shared by the window dictionary, ShowWindow, GetModuleIcon and the refresh in
		/// ReinitializeComPorts, so those names must match.
		/// </summary>
		private const string SwimmingWindowName = "Swimming";
		/// <summary>
		/// Keys are the names offered by WindowList. A null value marks a window not yet created by
		/// ShowWindow.
		/// </summary>
		private readonly Dictionary<string, DockContent> _sportWindows = new Dictionary<string, DockContent>()
        {
            { SwimmingWindowName, null },
            { "Diving", null },
            { "Water Polo", null },
            { "Synchro", null },
            { "Team Scores", null },
            { "Results", null }
        };
        
        /// <summary>
        /// Static, so it is filled once by the static constructor and shared by every instance.
        /// </summary>
        private static Dictionary<string, TemplateDataItem> items = new Dictionary<string, TemplateDataItem>();
		public static bool LaneOrder = true;

        /// <summary>
        /// The entry assembly's public key is formatted as uppercase hex without dashes and
        /// compared with ExePublicKey. A mismatch throws SecurityException, so the type cannot be
        /// initialised and first use fails with a TypeInitializationException.
        /// </summary>
        static ZalbeTraInput()
        {
	        if (BitConverter.ToString(Assembly.GetEntryAssembly().GetName().GetPublicKey()).Replace("-", "") != ExePublicKey)
	        {
		        throw new SecurityException();
	        }

	        // Every table is copied in full; a code found in two tables keeps the later table's
	        // entry.
	        try
	        {
                foreach (KeyValuePair<string, TemplateDataItem> kvp in ColoradoStandardScoreboard.AvailableItems)
                {
                    items[kvp.Key] = kvp.Value;
                }
                
	            foreach (KeyValuePair<string, TemplateDataItem> kvp in SwimmingResults.AvailableItems)
	            {
		            items[kvp.Key] = kvp.Value;
	            }

		        foreach (KeyValuePair<string, TemplateDataItem> kvp in DivingData.AvailableItems)
		        {
			        items[kvp.Key] = kvp.Value;
		        }

                foreach (KeyValuePair<string, TemplateDataItem> kvp in DiveDescription.AvailableItems)
                {
                    items[kvp.Key] = kvp.Value;
                }

                foreach (KeyValuePair<string, TemplateDataItem> kvp in SwimmingData.AvailableItems)
                {
	                items[kvp.Key] = kvp.Value;
                }

                foreach (KeyValuePair<string, TemplateDataItem> kvp in PoloData.AvailableItems)
                {
                    items[kvp.Key] = kvp.Value;
                }

                foreach (KeyValuePair<string, TemplateDataItem> kvp in TeamScores.AvailableItems)
                {
	                items[kvp.Key] = kvp.Value;
                }

                foreach (KeyValuePair<string, TemplateDataItem> kvp in SynchroData.AvailableItems)
                {
                    items[kvp.Key] = kvp.Value;
                }
	        }
	        catch (ArgumentException)
	        {
		        // Ignore.  A duplicate item code does not get here: the later entry replaces it.
	        }
        }
        #endregion

		/// <summary>
		/// Read by GetDataItem and set to true by both the constructor and Authenticate.
		/// </summary>
		private bool _authenticated;

		/// <summary>
		/// Core singleton that supplies config, license features, auto-switch and graphics outputs.
		/// </summary>
		private DisplayLinkCore dlc;

		/// <summary>
		/// Created once in InitializeComPorts and kept across reinitialisation. It is also handed
		/// to TeamScores and to the forms that need it.
		/// </summary>
		internal MeetManagerComPort meetManComPort;
    }
}
