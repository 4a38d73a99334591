/*
 * Static table of 65 Group_Send_Data slots, all null at start, plus a shared cycle of 1000 and a
 * string.
 */
namespace Usb_can.entity.group
{
    public class Group_Send
    {
        public Group_Send() { }
        public static Group_Send_Data[] group_Send_Datas = new Group_Send_Data[65];
        public static int cycle = 1000;

        public static string group_param_all = "";
    }
}
