// Stands in for the meet-management PC, the other program on the far end of the plug-in's meet-management
// serial line (MeetManagerComPort). It makes a pty pair (stubs/SerialLine/PtyLine.cs), links the given
// COM name in the current folder to the end the plug-in opens, and on its own end answers each request
// from the files it is given:
//   STARTLIST event heat      that heat of the event's .SCB start list (lane count as the plug-in's own
//                             .SCB import finds it; a heat or event it does not have gets no answer)
//   TEAMSCORES thru type      team totals through event "thru" (999: all), summed from the points file,
//                             for type Combined, Women, Men, or All (all three lists)
// and, when "results" is typed on its console, sends the results file ranked by time.
// Files: the .SCB folder (file name E###.scb, first line the title, then one line per lane);
// the team-scores file, one line per event and team: event TAB W|M TAB name TAB abbreviation TAB points;
// the results file: title, official tag, then one line per swimmer: Last, First TAB age TAB team TAB time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace StandIns
{
    static class MeetManagerPc
    {
        static string scbFolder, teamScoresFile, resultsFile;
        static Stream line;

        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: mono MeetManagerPc.exe COMn scb-folder team-scores-file results-file");
                return 2;
            }
            scbFolder = args[1];
            teamScoresFile = args[2];
            resultsFile = args[3];
            using (PtyLine pty = PtyLine.Create(args[0]))
            {
                line = pty.Device;
                new Thread(Serve) { IsBackground = true }.Start();
                Console.WriteLine("Meet-management PC on {0}. Type \"results\" to send the results, \"quit\" to stop.", Path.Combine(Environment.CurrentDirectory, args[0]));
                for (string command = Console.ReadLine(); command != "quit"; command = Console.ReadLine())
                {
                    if (command == null)
                        Thread.Sleep(Timeout.Infinite);   // no console: serve until killed
                    else if (command.Trim() == "results")
                    {
                        try
                        {
                            SendResults();
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("  " + e.Message);
                        }
                    }
                }
            }
            return 0;
        }

        static void Serve()
        {
            var request = new List<byte>();
            var chunk = new byte[256];
            for (int n = line.Read(chunk, 0, chunk.Length); n > 0; n = line.Read(chunk, 0, chunk.Length))
                for (int i = 0; i < n; i++)
                {
                    if (chunk[i] != '\n')
                        request.Add(chunk[i]);
                    else
                    {
                        try
                        {
                            Answer(Encoding.UTF8.GetString(request.ToArray()).TrimEnd('\r'));
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("  " + e.Message);
                        }
                        request.Clear();
                    }
                }
        }

        static void Answer(string request)
        {
            Console.WriteLine("< " + request);
            string[] f = request.Split(' ');
            int a, b;
            if (f.Length == 3 && f[0] == "STARTLIST" && int.TryParse(f[1], out a) && int.TryParse(f[2], out b))
                SendStartList(a, b);
            else if (f.Length == 3 && f[0] == "TEAMSCORES" && int.TryParse(f[1], out a))
                foreach (string type in new[] { "Combined", "Women", "Men" }.Where(t => f[2] == t || f[2] == "All"))
                    SendTeamScores(a, type);
        }

        static void SendStartList(int eventNumber, int heatNumber)
        {
            string file = Directory.GetFiles(scbFolder).FirstOrDefault(p => p.EndsWith(".scb", StringComparison.OrdinalIgnoreCase)
                && ParseInt(Regex.Match(Path.GetFileNameWithoutExtension(p), @"\d+").Value) == eventNumber);
            string[] lines = file == null ? new string[0] : File.ReadAllLines(file);
            int entries = lines.Length - 1;
            int lanes = entries % 12 == 0 && entries % 10 != 0 ? 12 : 10;
            List<string> heat = lines.Skip(1 + (heatNumber - 1) * lanes).Take(lanes).ToList();
            if (entries < 1 || heatNumber < 1 || heat.Count == 0)
            {
                Console.WriteLine("  no such heat: no answer");
                return;
            }
            string title = Regex.Replace(lines[0].Trim(), @"^#\d*\s*", "");
            Send(string.Format(CultureInfo.InvariantCulture, "STARTLIST {0} {1} {2}", eventNumber, heatNumber, heat.Count), new[] { title }.Concat(heat));
        }

        static void SendTeamScores(int scoreThru, string type)
        {
            var totals = File.ReadAllLines(teamScoresFile).Select(l => l.Split('\t')).Where(f => f.Length == 5)
                .Select(f => new { Event = ParseInt(f[0]), Gender = f[1].Trim(), Name = f[2].Trim(), Abbreviation = f[3].Trim(), Points = ParseDouble(f[4]) })
                .Where(p => p.Event.HasValue && p.Points.HasValue && p.Event <= scoreThru && (type == "Combined" || (type == "Women" ? "W" : "M") == p.Gender))
                .GroupBy(p => new { p.Name, p.Abbreviation }, (team, points) => new { team.Name, team.Abbreviation, Score = points.Sum(p => p.Points.Value) })
                .OrderByDescending(t => t.Score).ThenBy(t => t.Name, StringComparer.Ordinal).ToList();
            Send(string.Format(CultureInfo.InvariantCulture, "TEAMSCORES {0} {1} {2}", type, scoreThru, totals.Count),
                totals.Select(t => string.Join("\t", Rank(t.Score, totals.Select(o => (double?)o.Score), true), t.Name, t.Abbreviation, t.Score.ToString("0.##", CultureInfo.InvariantCulture))));
        }

        static void SendResults()
        {
            string[] lines = File.ReadAllLines(resultsFile);
            if (lines.Length < 2)
            {
                Console.WriteLine("  the results file needs a title and an official tag line");
                return;
            }
            var swims = lines.Skip(2).Where(l => l.Trim().Length > 0).Select(l => l.Split('\t')).Select(f => new { Fields = f, Seconds = Seconds(Field(f, 3)) })
                .OrderBy(s => s.Seconds.HasValue ? 0 : 1).ThenBy(s => s.Seconds).ToList();
            Send("RESULTS " + swims.Count.ToString(CultureInfo.InvariantCulture), new[] { lines[0].Trim(), lines[1].Trim() }.Concat(
                swims.Select(s => string.Join("\t", Rank(s.Seconds, swims.Select(o => o.Seconds), false), Field(s.Fields, 0), Field(s.Fields, 1), Field(s.Fields, 2), Field(s.Fields, 3)))));
        }

        /// <summary>1 + the count of better values, so ties share a rank; no value (DQ, NS) gets none.</summary>
        static string Rank(double? value, IEnumerable<double?> all, bool higherIsBetter)
        {
            if (!value.HasValue)
                return "";
            return (1 + all.Count(o => o.HasValue && (higherIsBetter ? o > value : o < value))).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>"1:02.35" or "59.10" in seconds.</summary>
        static double? Seconds(string time)
        {
            string[] parts = time.Split(':');
            int? minutes = parts.Length == 2 ? ParseInt(parts[0]) : 0;
            double? seconds = parts.Length <= 2 ? ParseDouble(parts[parts.Length - 1]) : null;
            return minutes.HasValue && seconds.HasValue ? minutes * 60 + seconds : null;
        }

        static string Field(string[] fields, int index)
        {
            return index < fields.Length ? fields[index].Trim() : "";
        }

        static int? ParseInt(string s)
        {
            int value;
            return int.TryParse(s.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
        }

        static double? ParseDouble(string s)
        {
            double value;
            return double.TryParse(s.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value) ? value : (double?)null;
        }

        static void Send(string header, IEnumerable<string> lines)
        {
            Console.WriteLine("> " + header);
            byte[] bytes = Encoding.UTF8.GetBytes(string.Concat(new[] { header }.Concat(lines).Select(l => l + "\r\n")));
            lock (line)
                line.Write(bytes, 0, bytes.Length);
        }
    }
}
