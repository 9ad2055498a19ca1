using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>
    /// Under Mono the constructor stops at SerialPort.ParityReplace, after it has made the lane lists. It is run
    /// on an uninitialised object for those, and each packet (the bytes between SOH and EOT) goes to ParsePacket
    /// as gPort_DataReceived hands it on.
    /// </summary>
    public class OmegaGalacticaScoreboardTests
    {
        private readonly OmegaGalacticaScoreboard scbd = (OmegaGalacticaScoreboard)FormatterServices.GetUninitializedObject(typeof(OmegaGalacticaScoreboard));

        public OmegaGalacticaScoreboardTests()
        {
            var ctor = typeof(OmegaGalacticaScoreboard).GetConstructor(new[] { typeof(string), typeof(int) });
            Assert.IsType<NotImplementedException>(Assert.Throws<TargetInvocationException>(() => ctor.Invoke(scbd, new object[] { "", 1 })).InnerException);
        }

        private void Feed(string packet) => typeof(OmegaGalacticaScoreboard).GetMethod("ParsePacket", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(scbd, new object[] { new List<byte>(Encoding.ASCII.GetBytes(packet)) });

        private string Item(string code, int index) =>
            scbd.GetDataItem(0, code, index, null, null, (code.StartsWith("MM") ? SwimmingData.AvailableItems : ColoradoStandardScoreboard.AvailableItems)[code]);

        [Fact]
        public void ResetClockClearsTimesBeforeLineZeroIsWritten()
        {
            // Lane 3 finishes first on display line 1 (one LF); then the running clock reads the reset value.
            Feed("\u0014S02\u0002\u0008\u000A1 \u0002 3     25.31");
            Assert.Equal("25.31", Item("SCBD_SW_TM", 3));
            Feed("\u0014R02\u0002\u00081 \u0002        12.0");
            Assert.Equal("", Item("SCBD_SW_TM", 3));
        }

        [Fact]
        public void RankOrderServesTheLastLane()
        {
            typeof(OmegaGalacticaScoreboard).GetField("_raceOutput", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(scbd, GalacticaMode.RankOrder);
            Feed("\u001198\u0002SLH|1|10||USA|Smith");
            Assert.Equal(new[] { "Smith", "USA" }, new[] { Item("MM_SW_NM", 10), Item("MM_SW_AF", 10) });
        }

        [Fact]
        public void ThirdRecordTag()
        {
            Feed("\u001198\u0002TI2|ER|25.00");
            Assert.Equal("ER:", Item("MM_SW_RTG", 3));
        }

        [Fact]
        public void MarkerByteEndingTheField()
        {
            // 7F sets the high bit of the byte after it: "Caf" 7F 43 7F 29 is "Café"; a last 7F has no byte to mark.
            Assert.Equal("Café", new List<byte> { 0x43, 0x61, 0x66, 0x7F, 0x43, 0x7F, 0x29, 0x7F }.SubStringUTF8(0, 8));
        }
    }
}
