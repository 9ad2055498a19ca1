using FTD2XX_NET;
using LanviTia.SynchroMM.Applications.StaticClasses;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>
    /// ZalbeTraInput takes a timer on an FTDI adapter's port for the enhanced (Gen7) decoder; the hub ports
    /// count only when adapters exist.
    /// </summary>
    public class FtdiHelperTests
    {
        [Fact]
        public void AdapterPortsAreFoundByDescriptionWithSpacesIgnored()
        {
            try
            {
                Assert.Null(FtdiHelper.GetAllFtdiComPorts("2.4 GHz SCBD Adapter"));

                FTDI.AddAdapter("2.4GHz SCBD Adapter", "A1", "COM3");
                FTDI.AddAdapter("Interface Hub", "H1", "COM4");
                FTDI.AddAdapter("2.4 GHz SCBD Adapter B", "A2", "COM5");
                Assert.Equal(new[] { "COM3", "COM5" }, FtdiHelper.GetAllFtdiComPorts("2.4 GHz SCBD Adapter"));
                Assert.Empty(FtdiHelper.GetAllFtdiComPorts("2.4 ghz scbd adapter"));
            }
            finally
            {
                FTDI.ClearAdapters();
            }
        }
    }
}
