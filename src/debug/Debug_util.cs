/*
 * Process-wide static debug values: a string starting empty and two counters starting at zero.
 */
namespace Usb_can.debug
{
    internal class Debug_util
    {
        public Debug_util() { }

        public static string jump_pack = "";
        public static long rev_len = 0;
        public static long rev_rel_len = 0;
    }
}
