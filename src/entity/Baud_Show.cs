/*
 * Plain holder for one baud-rate entry: string fields for the rate, status and timing values, plus
 * an integer status_i.
 */
#pragma warning disable CS1591

namespace Usb_can.entity
{
    public class Baud_Show
    {
        public string baud;
        public string status;
        public int status_i;
        public string brp;
        public string tseg1;
        public string tseg2;
        public string sjw;
    }
}
