/*
 * Finds the COM ports of attached devices by matching hardware IDs against a table of six VID/PID
 * pairs, and stores the results in the static usb_model_c. init_model replaces usb_model_c with a
 * fresh Usb_Model_C and calls GetPortNameFromVidPid once per table index. The index cnt ties each
 * result to the same slot in every parallel array. For each index the method walks the device list
 * through HardWareLib, keeps devices whose class is "ports" and whose hardware ID contains both
 * strings, and takes the COM name out of the friendly name. Results land in usb_mode_arr[cnt] and
 * model_sum_arr[cnt]; the return value is always null.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
#pragma warning disable CS1591

namespace Usb_can.tool
{
    public class Usb_info
    {
        int[] usb_m =
        {
            0,1,2,3 //usb_can_model
        };

        public static Usb_Model_C usb_model_c = new Usb_Model_C();
        public string GetPortNameFromVidPid(string vid, string pid, int cnt)
        {
            Guid guid = Guid.Empty;
            const string enumerator = "USB";

            try
            {
                // Any exception from here on, including the one thrown by this check, is caught
                // below, and the slot keeps whatever Usb_Mode was last assigned.
                IntPtr info = HardWareLib.SetupDiGetClassDevs(ref guid, enumerator, IntPtr.Zero, 6);
                if (info.ToInt64() == -1)
                {
                    throw new Exception("没有该类设备");
                }

                HardWareLib.SP_DEVINFO_DATA DeviceInfoData = new HardWareLib.SP_DEVINFO_DATA();
                DeviceInfoData.cbSize = 28;
                DeviceInfoData.devInst = 0;
                DeviceInfoData.classGuid = Guid.Empty;
                DeviceInfoData.reserved = 0;

                uint i;
                StringBuilder deviceNameBuffer = new StringBuilder(1000);

                int j = 0;
                // Filled in first so the slot is never null: with no matching device, vid and pid
                // stay null and usb_models ends up an empty array.
                usb_model_c.usb_mode_arr[cnt] = new Usb_Mode();
                string pname = "";
                for (i = 0; HardWareLib.SetupDiEnumDeviceInfo(info, i, DeviceInfoData); i++)   //方法是一下子列出所有设备
                {
                    bool result = HardWareLib.SetupDiGetDeviceRegistryProperty(info,
                                                                               DeviceInfoData, 7, //7：SPDRP_CLASS
                                                                               0,
                                                                               deviceNameBuffer, (uint)deviceNameBuffer.Capacity,
                                                                               IntPtr.Zero);
                    // The comparison ignores case after ToLower; devices outside the "ports" class
                    // are skipped before their hardware ID is read.
                    if (deviceNameBuffer.ToString().ToLower() != "ports")   //判断串口
                    {
                        continue;
                    }

                    result = HardWareLib.SetupDiGetDeviceRegistryProperty(info,
                                                                          DeviceInfoData, 1, //1：SPDRP_HARDWAREID
                                                                          0,
                                                                          deviceNameBuffer, (uint)deviceNameBuffer.Capacity,
                                                                          IntPtr.Zero);
                    // Plain substring tests: the ID must contain both strings, in any position,
                    // ignoring case.
                    if (deviceNameBuffer.ToString().ToLower().Contains(vid.ToLower()) )
                    {
                        if (deviceNameBuffer.ToString().ToLower().Contains(pid.ToLower()))
                        {
                            result = HardWareLib.SetupDiGetDeviceRegistryProperty(info,
                                                                          DeviceInfoData, 12, //12:SPDRP_FRIENDLYNAME
                                                                          0,
                                                                          deviceNameBuffer, (uint)deviceNameBuffer.Capacity,
                                                                          IntPtr.Zero);
                            string str = deviceNameBuffer.ToString();
                            // Matches a COM name in parentheses at the very end of the friendly
                            // name; e.g. "USB Serial Device (COM7)" yields "(COM7)", which is
                            // trimmed to "COM7". Names without that suffix are neither counted nor
                            // recorded.
                            string regStr = "\\(COM\\d{0,10}?\\)$";
                            // Re-created on every match, so only j and pname carry results from
                            // one match to the next.
                            usb_model_c.usb_mode_arr[cnt] = new Usb_Mode();
                            if (Regex.IsMatch(str, regStr, RegexOptions.IgnoreCase))
                            {
                                string portName = Regex.Match(str, regStr, RegexOptions.IgnoreCase).Value;
                                Console.WriteLine("portName>>>" + portName + ">>" + j);
                                portName = portName.Trim(new char[] { '(', ')' });

                                usb_model_c.usb_mode_arr[cnt].vid = vid;
                                usb_model_c.usb_mode_arr[cnt].pid = pid;
                                pname += portName + ",";
                                // Accumulates: init_model starts it at 0, but calling this method
                                // again for the same cnt without init_model adds to the old count.
                                usb_model_c.model_sum_arr[cnt]++;
                                j++;
                            }

                        }
                    }
                }
                usb_model_c.usb_mode_arr[cnt].usb_models = new Usb_model_port[j];
                for(int k = 0; k < j; k++)
                {
                    usb_model_c.usb_mode_arr[cnt].usb_models[k] = new Usb_model_port();
                    // pname ends with a comma, so Split yields j + 1 pieces with an empty last
                    // one, and only the first j are used; e.g. "COM3,COM4," gives COM3 and COM4.
                    usb_model_c.usb_mode_arr[cnt].usb_models[k].portName = pname.Split(',')[k];
                }
                HardWareLib.SetupDiDestroyDeviceInfoList(info);
                return null;
            }
            catch (Exception)
            {

                return null;
            }
        }
        public void init_model()
        {
            usb_model_c = new Usb_Model_C();
            // Loops to vid_arr.Length, so pid_arr, model_sum_arr and usb_mode_arr must be at least
            // that long.
            for (int i = 0; i < usb_model_c.vid_arr.Length; i++)
            {
                GetPortNameFromVidPid(usb_model_c.vid_arr[i], usb_model_c.pid_arr[i], i);
            }
        }
    }

    public class Usb_model_port
    {
        public string portName;
    }
    
    /// <summary>
    /// Parallel tables indexed by model: entry i of vid_arr, pid_arr, model_arr, can_arr and
    /// canfd_arr describes one model; e.g. index 4 is PID_0104, "USB-CAN 四通道", 4 CAN channels,
    /// canfd_arr 0. Adding a model means extending every array, including the fixed-size
    /// model_sum_arr and usb_mode_arr.
    /// </summary>
    public class Usb_Model_C
    {
        public int[] model_sum_arr = new int[6];
        public Usb_Mode[] usb_mode_arr = new Usb_Mode[6];

        public string[] vid_arr =
        {
            "VID_3562",
            "VID_3562",
            "VID_3562",
            "VID_3562",
            "VID_3562",
            "VID_3562"

        };
        public string[] pid_arr =
       {
            "PID_0100",
            "PID_0101",
            "PID_0102",
            "PID_0103",
            "PID_0104",
            "PID_0105",
        };

        public string[] model_arr =
        {
            "USB-CANFD 双通道",
            "USB-CANFD 单通道",
            "USB-CAN 双通道",
            "USB-CAN 单通道",
            "USB-CAN 四通道",
            "USB-CANFD 四通道",
        };

        public int[] can_arr =
        {
            2,
            1,
            2,
            1,
            4,
            4,
        };

        public int[] canfd_arr =
        {
            1,
            1,
            0,
            0,
            0,
            1,
        };

        

    }

    public class Usb_Mode
    {
        public string vid;
        public string pid;
        /// <summary>
        /// The default of 100 empty slots is replaced by an exact-length array once enumeration for
        /// this entry completes.
        /// </summary>
        public Usb_model_port[] usb_models = new Usb_model_port[100];
    }


}
