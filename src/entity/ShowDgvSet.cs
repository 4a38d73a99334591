/*
 * Holds one process-wide display setting, show_id_f, starting at 0.
 */
namespace Usb_can.entity
{
    public class ShowDgvSet
    {
        public ShowDgvSet() { }

        public static int show_id_f = 0;
    }
}
