// Stand-in for the Windows SetupAPI (setupapi.dll) calls that Usb_info makes, compiled into the
// program from stubs/. The "attached devices" are the lines of usb_devices.txt in the working
// directory, written by the adapter stand-in (stubs/adapter.py): class, hardware id and friendly
// name, separated by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Usb_can.tool
{
    public class HardWareLib
    {
        public class SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid classGuid;
            public int devInst;
            public int reserved;
        }

        public static string device_list_file = "usb_devices.txt";
        static Dictionary<IntPtr, List<string[]>> device_sets = new Dictionary<IntPtr, List<string[]>>();
        static int next_handle = 1;

        public static IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, string Enumerator, IntPtr hwndParent, int Flags)
        {
            List<string[]> devices = new List<string[]>();
            if (File.Exists(device_list_file))
            {
                foreach (string line in File.ReadAllLines(device_list_file))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length == 3 && fields[1].StartsWith(Enumerator + "\\", StringComparison.OrdinalIgnoreCase))
                    {
                        devices.Add(fields);
                    }
                }
            }
            lock (device_sets)
            {
                IntPtr handle = new IntPtr(next_handle++);
                device_sets[handle] = devices;
                return handle;
            }
        }

        public static bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, SP_DEVINFO_DATA DeviceInfoData)
        {
            if (MemberIndex >= device_sets[DeviceInfoSet].Count)
            {
                return false;
            }
            DeviceInfoData.devInst = (int)MemberIndex;
            return true;
        }

        public static bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, SP_DEVINFO_DATA DeviceInfoData, uint Property, uint PropertyRegDataType, StringBuilder PropertyBuffer, uint PropertyBufferSize, IntPtr RequiredSize)
        {
            // 7: SPDRP_CLASS, 1: SPDRP_HARDWAREID, 12: SPDRP_FRIENDLYNAME
            int field = Property == 7 ? 0 : Property == 1 ? 1 : Property == 12 ? 2 : -1;
            PropertyBuffer.Clear();
            if (field < 0)
            {
                return false;
            }
            // PropertyBufferSize is ignored here, unlike SetupAPI, which fails with
            // ERROR_INSUFFICIENT_BUFFER when the value does not fit.
            PropertyBuffer.Append(device_sets[DeviceInfoSet][DeviceInfoData.devInst][field]);
            return true;
        }

        public static bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet)
        {
            lock (device_sets)
            {
                return device_sets.Remove(DeviceInfoSet);
            }
        }
    }
}
