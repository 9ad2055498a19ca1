using System;
using System.Collections.Generic;
using System.Linq;
using FTD2XX_NET;

namespace LanviTia.SynchroMM.Applications.StaticClasses
{
    public static class FtdiHelper
    {
        public static string GetFtdiComPortByType(string typeName)
        {

            uint devCount = 0;
            FTDI myFtdiDevice;
            try
            {
                // The constructor throws DllNotFoundException when the native FTDI driver library
                // is absent, which is treated as no port.
                myFtdiDevice = new FTDI();
            }
            catch (DllNotFoundException)
            {
                return null;
            }
            if (myFtdiDevice.GetNumberOfDevices(ref devCount) != FTDI.FT_STATUS.FT_OK)
            {
                return null;
            }
            if (devCount == 0)
            {
                return null;
            }
            // The array must be sized to the reported count before GetDeviceList fills it.
            FTDI.FT_DEVICE_INFO_NODE[] devList = new FTDI.FT_DEVICE_INFO_NODE[devCount];
            if (myFtdiDevice.GetDeviceList(devList) != FTDI.FT_STATUS.FT_OK)
            {
                return null;
            }
            // Unlike GetAllFtdiComPorts, spaces are not stripped here, so typeName must match the
            // description's spacing exactly.
            var findDevice = devList.FirstOrDefault(f => f.Description != null && f.Description.Contains(typeName));
            if (findDevice != null)
            {
                if (myFtdiDevice.OpenBySerialNumber(findDevice.SerialNumber) != FTDI.FT_STATUS.FT_OK)
                {
                    return null;
                }
                if (myFtdiDevice.GetCOMPort(out string com) != FTDI.FT_STATUS.FT_OK)
                {
                    myFtdiDevice.Close();
                    return null;
                }
                myFtdiDevice.Close();
                return com;
            }
            return null;
        }

        public static IEnumerable<string> GetAllFtdiComPorts(string typeName)
        {

            uint devCount = 0;
            typeName = typeName.Replace(" ", "");
            FTDI myFtdiDevice;
            try
            {
                myFtdiDevice = new FTDI();
            }
            catch (DllNotFoundException)
            {
                return null;
            }

            if (myFtdiDevice.GetNumberOfDevices(ref devCount) != FTDI.FT_STATUS.FT_OK)
            {
                return null;
            }

            if (devCount == 0)
            {
                return null;
            }

            FTDI.FT_DEVICE_INFO_NODE[] devList = new FTDI.FT_DEVICE_INFO_NODE[devCount];
            if (myFtdiDevice.GetDeviceList(devList) != FTDI.FT_STATUS.FT_OK)
            {
                return null;
            }
            // Spaces are removed from both the description and typeName, so "Type A" and "TypeA"
            // match each other. The match is still a case-sensitive substring test.
            var findDevices = devList.Where(f => f.Description != null && f.Description.Replace(" ", "").Contains(typeName)).ToList();
            var comPorts = new List<string>();
            foreach (var findDevice in findDevices)
            {
                if (findDevice != null)
                {
                    if (myFtdiDevice.OpenBySerialNumber(findDevice.SerialNumber) != FTDI.FT_STATUS.FT_OK)
                    {
                        // A device that cannot be opened is skipped, and the remaining matches are
                        // still tried.
                        continue;
                    }

                    if (myFtdiDevice.GetCOMPort(out string com) != FTDI.FT_STATUS.FT_OK)
                    {
                        // One failed COM lookup discards every port already collected and returns
                        // null for the whole call.
                        myFtdiDevice.Close();
                        return null;
                    }

                    // Closing before the next iteration lets the same FTDI instance open the next
                    // device.
                    myFtdiDevice.Close();
                    comPorts.Add(com);
                }
            }
            // This is an empty list when devices exist but none match; null means the driver or
            // the device query failed.
            return comPorts;

        }
    }
}
