/*
 * One debug log entry: time text, message and display color, black by default.
 */
using System.Drawing;

namespace Usb_can.debug
{
    public class Debug_rec
    {
        public string RTime;

        public string Content;

        public Color color_by = Color.Black;
    };
}
