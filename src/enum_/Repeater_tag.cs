/*
 * Fixed codes 0 to 3 for repeater settings: no, can0_can1, can1_can0 and can0can1_con.
 */
namespace Usb_can.enum_
{
    public enum Repeater_tag
    {
        no = 0,
        can0_can1 = 1,
        can1_can0 = 2,
        can0can1_con = 3,
    }
}
