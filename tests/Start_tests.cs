using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    public class Start_tests
    {
        [Fact]
        public void start_shows_only_the_device_manager_and_reads_the_settings_files()
        {
            Form1 form1 = Ui.start();
            Assert.True(Ui.call(() => Ui.dev.Visible && !form1.Visible));
            Assert.StartsWith("UCANFD to CANFDNET Tool", Ui.call(() => Ui.dev.Text));
            Assert.True(File.Exists("C:\\dalvavik\\can_set_usbby4.txt"));
            Assert.True(File.Exists("C:\\dalvavik\\can_set_usbby4_add_1.txt"));
        }

        [Fact]
        public void a_channel_file_of_another_size_is_passed_over_and_the_start_goes_on()
        {
            Ui.start();
            DEV_CFG_UNION dev = Form1.dEV_S.dEV_CFG_UNION, dev_local = Form1.dEV_S_local.dEV_CFG_UNION;
            File.WriteAllText("C:\\dalvavik\\can_set_usbby4.dc", "0A1F");
            try
            {
                Form1 other = Ui.call(() =>
                {
                    Form1 f = new Form1();
                    Ui.run(f, "Form1_Load", f, EventArgs.Empty);
                    return f;
                });
                Assert.NotNull(other.send_Data_Frm);
                Ui.call(() => { other.send_Data_Frm.Dispose(); other.dev_Manage_Frm.Dispose(); other.Dispose(); });
            }
            finally
            {
                File.Delete("C:\\dalvavik\\can_set_usbby4.dc");
                Form1.dEV_S.dEV_CFG_UNION = dev;
                Form1.dEV_S_local.dEV_CFG_UNION = dev_local;
            }
        }

        [Fact]
        public void format_convert_keeps_the_byte_orders_its_callers_rely_on()
        {
            Assert.Equal(new byte[] { 0x34, 0x12, 0, 0 }, FormatConvert.intToBytes(0x1234));
            Assert.Equal(0x80000123u, FormatConvert.bytesTouInt2(new byte[] { 0x80, 0, 0x01, 0x23 }, 0));
            Assert.Equal(new byte[] { 0x0A, 0x1F, 0xFF }, FormatConvert.StrToHexByte("0a 1F ff"));
            Assert.Equal("0A1F", FormatConvert.ByteToHexStr(new byte[] { 0x0A, 0x1F, 0x33 }, 2));
        }

        [Fact]
        public void dc_file_hex_round_trips_the_device_configuration()
        {
            DEV dev = new Form1_dev().para;
            dev.can1.baud.arbit_BRP = 259;
            dev.can1.filter[3].id = 0x123;
            dev.soft_ver = new byte[] { (byte)'V', (byte)'1', (byte)'.', (byte)'6' };
            byte[] bytes = dev.Serialize();
            // written as Form1_FormClosing writes the .dc file, read as Form1_Load reads it
            string str = FormatConvert.ByteToHexStr(bytes, bytes.Length);
            string[] pairs = Util.SplitByLen(str, 2);
            byte[] back = new byte[bytes.Length];
            for (int u = 0; u < back.Length; u++)
            {
                back[u] = FormatConvert.StrToHexByte(pairs[u])[0];
            }
            DEV read = new DEV().Deserialize(back);
            Assert.Equal(259, read.can1.baud.arbit_BRP);
            Assert.Equal(0x123u, read.can1.filter[3].id);
            Assert.Equal(bytes, read.Serialize());
        }

        [Fact]
        public void crc16_is_modbus_low_byte_first()
        {
            Assert.Equal(new byte[] { 0x37, 0x4B }, CRC.CRC16(System.Text.Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void tcp_connect_to_a_closed_port_throws()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Assert.ThrowsAny<Exception>(() => new TcpClientWithTimeout("127.0.0.1", port, 500).Connect());
        }
    }

    /// <summary>
    /// A device configuration built as Form1_Load builds it.
    /// </summary>
    class Form1_dev
    {
        public DEV para = new DEV();

        public Form1_dev()
        {
            para.can0 = new CAN { baud = new CAN_BAUD() };
            para.can1 = new CAN { baud = new CAN_BAUD() };
            para.can2 = new CAN { baud = new CAN_BAUD() };
            para.can3 = new CAN { baud = new CAN_BAUD() };
        }
    }
}
