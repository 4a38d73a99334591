/*
 * Static UI text: cal_tm_01 to cal_tm_10 start empty, and type_1 and type_2 hold the Chinese
 * labels for standard and extended frames.
 */
#pragma warning disable CS1591

namespace Usb_can.lang
{
    class Lang_Param_Common
    {
        /// <summary>
        /// Public static and not readonly, so any of these can be reassigned at runtime.
        /// </summary>
        public static string cal_tm_01 = "";
        public static string cal_tm_02 = "";
        public static string cal_tm_03 = "";
        public static string cal_tm_04 = "";
        public static string cal_tm_05 = "";
        public static string cal_tm_06 = "";
        public static string cal_tm_07 = "";
        public static string cal_tm_08 = "";
        public static string cal_tm_09 = "";
        public static string cal_tm_10 = "";
        public static string type_1 = "标准帧";
        public static string type_2 = "扩展帧";
    }
}
