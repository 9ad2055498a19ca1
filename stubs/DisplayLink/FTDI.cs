// Stand-in for FTDI's managed D2XX driver wrapper (FTD2XX_NET.FTDI). There is no USB adapter here:
// the "devices" are the adapters a test registers with AddAdapter, none by default.
using System.Collections.Generic;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
            public string SerialNumber;
        }

        private static readonly List<(string Description, string SerialNumber, string ComPort)> adapters =
            new List<(string, string, string)>();

        private int openedIndex = -1;

        public static void AddAdapter(string description, string serialNumber, string comPort) =>
            adapters.Add((description, serialNumber, comPort));

        public static void ClearAdapters() => adapters.Clear();

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)adapters.Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            for (int i = 0; i < devicelist.Length && i < adapters.Count; i++)
            {
                // Only Description and SerialNumber are filled here, unlike the real FTDI wrapper,
                // which also reports flags, type, ID and location.
                devicelist[i] = new FT_DEVICE_INFO_NODE { Description = adapters[i].Description, SerialNumber = adapters[i].SerialNumber };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            openedIndex = adapters.FindIndex(a => a.SerialNumber == serialnumber);
            return openedIndex < 0 ? FT_STATUS.FT_DEVICE_NOT_FOUND : FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string comPortName)
        {
            comPortName = openedIndex < 0 ? null : adapters[openedIndex].ComPort;
            return openedIndex < 0 ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            openedIndex = -1;
            return FT_STATUS.FT_OK;
        }
    }
}
