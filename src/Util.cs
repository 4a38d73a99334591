/*
 * Static helpers used across the tool. They build time strings and timestamps, queue debug
 * records, check a TcpClient, compute an XOR check byte, list network adapters and deep-copy
 * objects by reflection. They also supply KeyPress filters for numeric and hex text boxes, set
 * bits, decode big-endian integers, split strings and compute a baud value. The only shared state
 * is read from UtilParam: is_debug_open and queue_debug gate and receive debug records, and
 * time_format picks the time-string style. No method depends on another having been called first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Usb_can.debug;
using Usb_can.tool;
using Usb_can.can_py;

namespace Usb_can
{
    class Util
    {
        public static string GetLastCompileTime()
        {
            string compileTime;
            // The result is the last-write time of the running assembly's file on disk, in 24-hour
            // format, so it reflects when that file was last written and not a stamp stored inside
            // the build.
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            System.IO.FileInfo file = new System.IO.FileInfo(path);
            compileTime = file.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss");
            return compileTime;
        }

        /// <summary>
        /// 添加调试记录
        /// </summary>
        /// <param name="colorby"></param>
        public static void add_debug_rec(string rtime,string content,Color colorby)
        {
            // When debugging is off the record is dropped, and the caller gets no sign of it; when
            // on, it is handed to the shared UtilParam.queue_debug for later display.
            if (UtilParam.is_debug_open == true)
            {
                Debug_rec debug_Rec = new Debug_rec();
                debug_Rec.RTime = rtime;
                debug_Rec.Content = content;
                debug_Rec.color_by = colorby;
                UtilParam.queue_debug.Enqueue(debug_Rec);
            }
        }

        /// <summary>
        /// TcpClient 类是否连接远程主机
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static bool  IsSocketConnect(TcpClient client)
        {
            // A null client or a client with no underlying socket counts as not connected, so
            // callers may pass a client that was never created.
            if (client == null || client.Client == null)
            {
                return false;
            }

            // Socket.Connected reports the state as of the last I/O operation, so this test
            // reflects the socket's most recent activity rather than a live probe of the peer.
            if (client.Client.Connected == false ||
                  client.Client.RemoteEndPoint == null)
            {

                return false;
            }

            return true;
        }

        public static byte Bcc(byte[] buffer, int len)
        {
            // The running XOR starts from buffer[0], so the buffer must hold at least one byte;
            // len 0 or 1 both return buffer[0]. Example: {0x01, 0x02, 0x04} with len 3 gives
            // 0x01^0x02^0x04 = 0x07.
            int index = 1;
            byte result = buffer[0];

            for (; index < len; index++)
            {
                result ^= buffer[index];
            }


            return result;
        }

        public static List<NetInfo> GetNetInfos()
        {
            try
            {
                List<NetInfo> NetInfos = new List<NetInfo>();
                // Each interface is classified through the registry, and then one NetInfo is added
                // per IPv4 address, so an adapter with two IPv4 addresses yields two entries and
                // one with only IPv6 yields none.
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface ni in interfaces)
                {
                    IPInterfaceProperties ip_interface_propertie = ni.GetIPProperties();
                   string mac_addr = ni.GetPhysicalAddress().ToString();

                    UnicastIPAddressInformationCollection UnicastIPInfoCol = ip_interface_propertie .UnicastAddresses;
                    string FCardType = "未知网卡";
                    // The Connection subkey is looked up by the interface Id; if it is missing,
                    // FCardType stays "未知网卡", and the IPv4 check below then leaves the adapter out
                    // of the result.
                    string regPath = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\" + ni.Id + @"\Connection";
                    Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regPath, false);
                    if (rk != null)
                    {
                        string PnpInstanceID = rk.GetValue("PnpInstanceID", "").ToString();
                        string Characteristics = rk.GetValue("Characteristics", "").ToString();
                        int nMediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));
                        // An ID starting with PCI or USB marks a physical adapter; any other
                        // value, including the empty default when PnpInstanceID is absent, marks
                        // it virtual.
                        if (PnpInstanceID.Length > 3 && (PnpInstanceID.Substring(0, 3) == "PCI" || PnpInstanceID.Substring(0, 3) == "USB"))
                        {
                            FCardType = "物理网卡";
                        }
                        else
                        {
                            FCardType = "虚拟网卡";
                        }
                        rk.Close();
                    }

                    foreach (UnicastIPAddressInformation UnicastIPInfo in UnicastIPInfoCol)
                    {
                        //判断是否是IPV4
                        if (UnicastIPInfo.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && !FCardType.Equals("未知网卡"))
                        {
                            // These lines only write a diagnostic dump to the console; the
                            // returned list is built from the same values below.
                            Console.WriteLine("描述(Description):" + ni.Description);
                            Console.WriteLine("名称(Name):" + ni.Name);
                            Console.WriteLine("网卡类型:" + FCardType);
                            Console.WriteLine(string.Format("网络操作类型(OperationalStatus):{0}", ni.OperationalStatus));
                            Console.WriteLine(string.Format("网络接口类型(NetworkInterfaceType):{0}", ni.NetworkInterfaceType));
                            Console.WriteLine(string.Format("MAC:{0}", ni.GetPhysicalAddress()));
                            Console.WriteLine(string.Format("Address:{0}", UnicastIPInfo.Address));

                            NetInfo netInfo = new NetInfo();
                            netInfo.Description = ni.Description;
                            netInfo.Name = ni.Name;
                            netInfo.FCardType = FCardType;
                            netInfo.OperationalStatus = ni.OperationalStatus.ToString();
                            netInfo.NetworkInterfaceType = ni.NetworkInterfaceType.ToString();
                            netInfo.Mac = ni.GetPhysicalAddress().ToString();
                            netInfo.Address = UnicastIPInfo.Address.ToString();

                            NetInfos.Add(netInfo);


                        }
                    }

                    Console.WriteLine("\r\n");
                }
                return NetInfos;
            }
            catch (Exception)
            {
                // Any exception during enumeration or registry access discards everything gathered
                // so far and returns null, so callers must handle null as well as an empty list.
                return null;
            }
        }




        /// <summary>
        /// 反射 拷贝类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopyByReflect<T>(T obj)
        {
            //如果是字符串或值类型则直接返回
            if (obj == null || obj is string || obj.GetType().IsValueType) return obj;

            // Activator.CreateInstance(Type) needs a public parameterless constructor; at the top
            // level its failure propagates, while during a field's recursive copy it is swallowed
            // below and that field keeps its default.
            object retval = Activator.CreateInstance(obj.GetType());
            // GetFields on the runtime type returns its own private fields and public inherited
            // ones but not private fields declared in base classes, and it includes static fields.
            System.Reflection.FieldInfo[] fields = obj.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance);
            foreach (System.Reflection.FieldInfo field in fields)
            {
                // Each field value is copied recursively; strings, value types and null come back
                // as they are, and a failing copy leaves the field unset without reporting it.
                try { field.SetValue(retval, DeepCopyByReflect(field.GetValue(obj))); }
                catch { }
            }
            return (T)retval;
        }

        public static String getTime()
        {
            // With time_format 0 the local time uses the 12-hour "h" with no AM/PM marker, so
            // 13:05 appears as "1:05"; any other value gives whole Unix seconds.
            if (UtilParam.time_format == 0)
            {
                string s = DateTime.Now.ToString("yyyy/MM/dd h:mm:ss.fff");
                return s;
            }
            else
            {
                TimeSpan ts = System.DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                // Convert.ToInt64 rounds the fractional seconds to the nearest whole number rather
                // than truncating.
                long l = Convert.ToInt64(ts.TotalSeconds);

                return l.ToString();
            }
          
        }

        /// <summary>
        /// 获取ms 为单位的 时间戳
        /// </summary>
        /// <returns></returns>
        public static long getTime_ms()
        {
            // Ticks are 100 ns, so this gives milliseconds counted from year 1 in local time, not
            // Unix time. Only the difference between two calls means anything, and a clock or
            // time-zone change shifts it.
            return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;


        }




        public static String getTimeFile()
        {
            if (UtilParam.time_format == 0)
            {
                // The 24-hour compact form keeps a space but no slashes or colons; any nonzero
                // time_format gives whole Unix seconds as in getTime.
                string s = DateTime.Now.ToString("yyyyMMdd HHmmssfff");
                return s;
            }
            else
            {
                TimeSpan ts = System.DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                long l = Convert.ToInt64(ts.TotalSeconds);

                return l.ToString();
            }
           
        }

        public static long DateTimeToTimestamp(DateTime datetime)
        {
            var a = new DateTime(1970, 1, 1, 0, 0, 0);
            // SpecifyKind only relabels the value without converting it, so a local time yields
            // milliseconds from the epoch on the local wall clock, not true UTC.
            var utc = DateTime.SpecifyKind(datetime, DateTimeKind.Utc);
            return (long)(utc - a).TotalMilliseconds;
        }

        /// <summary>
        /// 将时间转换为微秒时间戳
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static long DateTimeToTimestampUs(DateTime datetime)
        {
            var a = new DateTime(1970, 1, 1, 0, 0, 0);
            var utc = DateTime.SpecifyKind(datetime, DateTimeKind.Utc);


            // "ffffff" gives the six-digit fraction of the second; its last three digits are the
            // microseconds inside the current millisecond. Example: a fraction of .123456 gives
            // "123456", so hms is 456.
            string tempbyte = utc.ToString("ffffff");

            int hms = Convert.ToInt32(tempbyte.Substring(3,3));

              TimeSpan timeSpan = (utc - a);

            // The cast truncates TotalMilliseconds to whole milliseconds before scaling.
            // Continuing the example, 123 ms into the second becomes 123000 µs, plus 456 gives
            // 123456.
            long ms = (long)timeSpan.TotalMilliseconds * 1000+ hms;

            return ms;
        }



        

        /// <summary>
        /// 文本框 已去掉键盘输入通过.text写文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Uint32_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true discards the keystroke; only digits and backspace get
            // through to the text box.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框 已去掉键盘输入通过.text写文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Double_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace and '.' pass; every other key is discarded.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b' || e.KeyChar == '.' )
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框 已去掉键盘输入通过.text写文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void int32_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace and '-' pass; every other key is discarded.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b' || e.KeyChar == '-' )
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框 已去掉键盘输入通过.text写文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void textBox_hex_t_KeyPress(object sender, KeyPressEventArgs e)
        {

            // First every non-hex key is marked as discarded; the checks below then re-allow
            // backspace, space, 'x' and 'X', so they must come after this assignment.
            e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'));
            if (e.KeyChar == '\b')
            {   //删除键
                e.Handled = false;
            }

            if (e.KeyChar == ' ')
            {   //空格键
                e.Handled = false;
            }

            if (e.KeyChar == 'x')
            {   //x键
                e.Handled = false;
            }

            if (e.KeyChar == 'X')
            {   //X键
                e.Handled = false;
            }
        }

     /// <summary>
     /// 检测是否为16进制字符串
     /// </summary>
     /// <param name="hexString"></param>
     /// <returns></returns>
        public static bool IsHexString(String hexString)
        {
         
            // The pattern needs at least one character, so an empty string returns false; spaces
            // or an "0x" prefix also fail, and a null argument makes Regex.IsMatch throw.
            if (Regex.IsMatch(hexString, "^[0-9A-Fa-f]+$"))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 设置byte变量中的某位
        /// </summary>
        /// <param name="data"> 要设置的byte变量 </param>
        /// <param name="index"> 要设置的位(1-8) </param>
        /// <param name="flag"> 如果要设置某位为1,则该值为true,否则为false </param>
        /// <returns> typebyte</returns>
        public static byte set_bit(byte data, int index, bool flag)
        {
            if (index > 8 || index < 1)
                throw new ArgumentOutOfRangeException();
            // index is 1-based: index 1 maps to mask 1, and index n ≥ 2 maps to 2 << (n-2), which
            // equals 1 << (n-1). Example: index 8 gives 2 << 6 = 0x80.
            int val = (index < 2) ? index : (2 << (index - 2));
            return (flag) ? (byte)(data | val) : (byte)(data & (Byte)~val);
        }




        /// <summary>
        /// 文本框 已去掉键盘输入通过.text写文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void textBox_hex_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Same filter as textBox_hex_t_KeyPress without the space key: hex digits, backspace,
            // 'x' and 'X' pass.
            e.Handled=!(( e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'));
            if (e.KeyChar == '\b')
            {   //删除键
                e.Handled =false;
            }

            if (e.KeyChar == 'x')
            {   //x键
                e.Handled = false;
            }

            if (e.KeyChar == 'X')
            {   //X键
                e.Handled = false;
            }
        }

        public static void textBox_hex_no_x_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Strictest hex filter: only hex digits and backspace pass.
            e.Handled=!(( e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'));
            if (e.KeyChar == '\b')
            {   //删除键
                e.Handled =false;
            }
        }

        /// <summary>
        /// 4byte 大端转int
        /// </summary>
        /// <param name="src"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static int bytesToInt2(byte[] src, int offset = 0)
        {
            int value;
            // Reads four bytes big-endian starting at offset, so src needs offset+3 in range.
            // Example: {0x12,0x34,0x56,0x78} gives 0x12345678, and a first byte of 0x80 or more
            // gives a negative int.
            value = ((src[offset] & 0xFF) << 24)
                    | ((src[offset + 1] & 0xFF) << 16)
                    | ((src[offset + 2] & 0xFF) << 8)
                    | (src[offset + 3] & 0xFF);
            return value;
        }

        /// <summary>
        /// 取得一个double型的值转换为二进制以后的结果
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static int[] erjinzhi(double d)
        {

            // The array is a fixed 32 slots filled least significant bit first; a value needing
            // more than 32 bits overruns it and throws IndexOutOfRangeException.
            int[] results = new int[32];
            // 输出从小到大，逐次除2的余数 
            int ipt = 0;
            while (d > 0)
            {
                // The cast applies before %, so any fraction is dropped; zero or negative input
                // skips the loop and returns all zeros.
                results[ipt] = (int)d % 2;
                d = d / 2;
                d = Math.Floor(d);
                ipt++;
            }
            // 需要逆序输出，构成最后的二进制数 
            Array.Reverse(results);
            return results;
        }

        /**
        * 设置value中的某位(32位)
        * 
        * @param value 要设置位的值
        * @param index 要设置的位
        * @param bitValue 设为true，则该位设为1，false则为0
        * @return 返回改变后的值 
        */
        public static Int64 SetBitValueU(Int64 value, UInt16 index, bool bitValue)
        {
            if (index > 31)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            // index is 0-based; 1 << 31 is int.MinValue as an int.
            int bitIndex = 1 << index;
            // Setting casts the mask to uint before widening to long, so index 31 ORs in
            // 0x80000000 instead of a sign-extended mask that would set bits 32-63.
            return bitValue
            ? (value | ((uint)bitIndex))
            : ((value & ~bitIndex));
        }


        /// <summary>
        /// 按特定长度分割字符串-字符串
        /// </summary>
        /// <param name="str">待分割的字符串</param>
        /// <param name="separatorCharNum">规定每段分隔的字符数目</param>
        /// <returns>分割后的字符串数组</returns>
        public static string[] SplitByLen(string str, int separatorCharNum)
        {

            // Null, empty or short input comes back as a one-element array holding the input
            // itself, null included; separatorCharNum must be positive.
            if (string.IsNullOrEmpty(str) || str.Length <= separatorCharNum)
            {
                return new[] { str };
            }
            string strDivisionID = str;
            List<string> listDivisionID = new List<string>();
            // Number of chunks is the length over the chunk size, rounded up. Example: length 10
            // with size 4 gives Ceiling(2.5) = 3 chunks of 4, 4 and 2 characters.
            int loopNum = Convert.ToInt32(Math.Ceiling(str.Length / (separatorCharNum * 1.0)));
            for (int i = 1; i <= loopNum; i++)
            { //按规定长度分隔字符串
                // The last chunk simply takes whatever characters remain.
                string tempStr = strDivisionID.Substring(0, strDivisionID.Length > separatorCharNum ? separatorCharNum : strDivisionID.Length);
                listDivisionID.Add(tempStr);
                if (strDivisionID.Length > separatorCharNum)
                {
                    strDivisionID = strDivisionID.Substring(separatorCharNum, strDivisionID.Length - separatorCharNum);
                }
            }

            return listDivisionID.ToArray();
        }



        /// <summary>
        /// 把字节数组装换成int
        /// </summary>
        /// <param name="src">字节数组</param>
        /// <param name="offset">偏移量</param>
        /// <returns></returns>
        public static  uint bytesTouInt2(byte[] src, int offset = 0)
        {
            uint value;
            // Same big-endian read as bytesToInt2, but the uint masks keep a high first byte
            // positive. Example: {0xFF,0,0,0} gives 4278190080.
            value = ((src[offset] & 0xFFu) << 24)
                    | ((src[offset + 1] & 0xFFu) << 16)
                    | ((src[offset + 2] & 0xFFu) << 8)
                    | (src[offset + 3] & 0xFFu);
            return value;
        }

        /// <summary>
        /// 忙等延时
        /// </summary>
        /// <param name="time">时间ms</param>
        public static double delayMs(double time)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (sw.Elapsed.TotalMilliseconds < time) ;
            sw.Stop();
            // The return is the elapsed time actually measured, which is at least the requested
            // time; zero or negative input returns almost at once.
            return sw.Elapsed.TotalMilliseconds;
        }

        /// <summary>
        /// 计算波特率
        /// </summary>
        /// <param name="brp"></param>
        /// <param name="sjw_i"></param>
        /// <param name="tseg1_i"></param>
        /// <param name="tseg2_i"></param>
        /// <returns></returns>
        public static double get_baud(int brp, int sjw_i, int tseg1_i, int tseg2_i)
        {

            try
            {
                // 60000000 is divided by brp and by the sum of the three segment values. Example:
                // brp 3 with 1+15+4 = 20 gives 1,000,000. These are double divisions, so zero
                // divisors give Infinity or NaN instead of an exception.
                double baud_rate = 60000000d / brp / (sjw_i + tseg1_i + tseg2_i);
                // Scaled to millions and rounded to one decimal with Math.Round's default to-even
                // rule, so 1,000,000 becomes 1.0 and 0.25 would become 0.2.
                baud_rate = Math.Round(baud_rate / 1000000, 1);

                return baud_rate;
            }
            catch (Exception )
            {


                return 0;
            }
         
        }
    }


}
