/*
 * Holds one public string field per reported property of a single adapter IPv4 address, as filled
 * in by Util.GetNetInfos.
 */
using System.Windows.Forms;
using System.ComponentModel;

using System.Net.Sockets;
namespace Usb_can.tool
{
    public  class NetInfo
    {
       public  string Description;
        public string Name;
        public string FCardType;
        public string OperationalStatus;
        public string NetworkInterfaceType;
        public string Mac;
        public string Address;

    }
}
