/*
 * Two repeater modes with fixed values: online 0 and offline 1.
 */
namespace Usb_can.enum_
{
    public enum Repeater_Mode
    {
        online = 0,
        offline = 1,
    }
}
