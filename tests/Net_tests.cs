using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Usb_can.Net;
using Usb_can.tool;
using Xunit;

namespace Usb_can.Tests
{
    public class Net_tests
    {
        public Net_tests()
        {
            Ui.reset();
        }

        /// <summary>
        /// ZCANPro's stand-in on a free loopback port that the program is pointed at.
        /// </summary>
        static Stand_in zcanpro()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            UtilParam.Tcp_port_no = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return new Stand_in("zcanpro.py", "--port " + UtilParam.Tcp_port_no);
        }

        [Fact]
        public void link_connects_and_answers_hardware_info_and_echo_requests()
        {
            using (Stand_in net = zcanpro())
            using (Stand_in.adapter("0100", "COM10"))
            {
                Ui.open("USB-CANFD 双通道");
                net.wait_line(l => l.StartsWith("hardware info: {\"DevType\":96,\"Model\":\"CANFDNET-200U\""));
                net.wait_line(l => l == "echo ok");
                Assert.Equal(1, UtilParam.is_tcp_con_suc);
                Ui.close();
            }
        }

        [Fact]
        public void a_can_frame_from_zcanpro_on_can0_comes_back_from_can1()
        {
            using (Stand_in net = zcanpro())
            using (Stand_in adapter = Stand_in.adapter("0102", "COM11"))
            {
                Ui.open("USB-CAN 双通道");
                Ui.start_channel(0);
                Ui.start_channel(1);
                net.wait_line(l => l == "echo ok");
                net.send("0 123 11 22 33");
                adapter.wait_line(l => l == "CAN0 sent id=123 STD data=11 22 33");
                net.wait_line(l => l == "CAN1 id=123 STD data=11 22 33");
                Ui.close();
            }
        }

        [Fact]
        public void a_canfd_frame_keeps_its_flags_and_an_echo_request_comes_back_marked()
        {
            using (Stand_in net = zcanpro())
            using (Stand_in adapter = Stand_in.adapter("0100", "COM10"))
            {
                Ui.open("USB-CANFD 双通道");
                // only CAN1 started: the echo follows the channel of the frame, not CAN0's flag
                Ui.start_channel(1);
                net.wait_line(l => l == "echo ok");
                int skip = net.output().Length;
                net.send("1 321 AA echo");
                net.wait_line(l => l == "CAN1 id=321 ECHO data=aa", skip);
                adapter.wait_line(l => l == "CAN1 sent id=321 STD data=aa");
                Ui.start_channel(0);
                skip = net.output().Length;
                net.send("1 1ABCDEF 01 02 03 04 05 06 07 08 09 0A 0B 0C fd brs ext");
                adapter.wait_line(l => l == "CAN1 sent id=1ABCDEF FD BRS EXT data=01 02 03 04 05 06 07 08 09 0a 0b 0c");
                net.wait_line(l => l == "CAN0 id=1ABCDEF FD BRS EXT data=01 02 03 04 05 06 07 08 09 0a 0b 0c", skip);
                // protocol_ver 1: the heartbeat's rates go to ZCANPro as bus rate packets
                net.wait_line(l => l.StartsWith("bus rate: CAN0 load"), skip);
                Ui.close();
            }
        }

        [Fact]
        public void usb_loss_while_running_reopens_and_rewrites_the_configuration()
        {
            using (Stand_in net = zcanpro())
            using (Stand_in adapter = Stand_in.adapter("0100", "COM12"))
            {
                Ui.open("USB-CANFD 双通道");
                // the user takes a moment in the settings dialog while the link thread runs
                Ui.start_channel(0, can_set_frm => Thread.Sleep(1500));
                net.wait_line(l => l == "echo ok");
                adapter.signal("USR1");
                adapter.wait_line(l => l == "unplugged");
                // the link thread finds the heartbeat gone and closes the port, then retries
                Assert.True(Ui.wait(() => !Form1.serial_.IsOpen, 30000));
                int skip = adapter.output().Length;
                adapter.signal("USR1");
                adapter.wait_line(l => l == "config page 0 read", skip, 15000);
                adapter.wait_line(l => l.StartsWith("config page 0 write accepted; enabled [0];"), skip);
                Ui.close();
            }
        }

        static byte[] can_packet(byte chl)
        {
            byte[] pkt = new byte[6 + 24 + 1];
            pkt[0] = 0x55;
            pkt[5] = 24;
            pkt[6 + 11] = 0x23;
            pkt[6 + 14] = chl;
            pkt[6 + 15] = 2;
            pkt[30] = Util.Bcc(pkt, 30);
            return pkt;
        }

        [Fact]
        public void net_packets_with_a_bad_bcc_are_dropped_and_split_ones_joined()
        {
            Ui.start();
            UtilParam.can_qty = 2;
            RingBuffer_NET ring = Form1.ringbuffer_net_arr[1];
            ring.Clear();
            NetProject netProject = new NetProject();
            byte[] bad = can_packet(1);
            bad[30] ^= 0xFF;
            netProject.NET_Recv_Process(bad, (uint)bad.Length);
            Assert.Equal(0, ring.Count);

            byte[] pkt = can_packet(1);
            byte[] first = new byte[10], second = new byte[pkt.Length - 10];
            Array.Copy(pkt, first, 10);
            Array.Copy(pkt, 10, second, 0, second.Length);
            netProject.NET_Recv_Process(first, 10);
            Assert.Equal(0, ring.Count);
            netProject.NET_Recv_Process(second, (uint)second.Length);
            // 5A | ID(4) info(2) channel length | 2 data | A5
            Assert.Equal(1 + 8 + 2 + 1, ring.Count);
            ring.Clear();

            // a segment that ends inside the next packet's header, before its length
            byte[] both = pkt.Concat(pkt).ToArray();
            netProject.NET_Recv_Process(both.Take(pkt.Length + 3).ToArray(), (uint)pkt.Length + 3);
            netProject.NET_Recv_Process(both.Skip(pkt.Length + 3).ToArray(), (uint)pkt.Length - 3);
            Assert.Equal(2 * (1 + 8 + 2 + 1), ring.Count);
            ring.Clear();
        }

        [Fact]
        public void ring_buffers_report_only_the_space_that_fits()
        {
            // one slot stays free to tell full from empty
            Assert.Equal(7, new RingBuffer_NET(8).get_queue_left_size());
            Assert.Equal(7, new RingBuffer(8).get_queue_left_size());
            Assert.Equal(7, new RingBuffer_C(8).get_queue_left_size());
            Assert.Equal(7, new RingBuffer_C_list(8).get_queue_left_size());
            Assert.Equal(7, new RingBuffer_SendData(8).get_queue_left_size());
        }

        static byte[] record(byte b3, byte id, byte data) => new byte[] { 0x5A, 0x01, 0x00, b3, 0x00, 0x00, id, data, 0xA5 };

        [Fact]
        public void device_records_wait_for_zcanpro_and_a_canfd_one_on_a_can_device_is_skipped()
        {
            Form1 form1 = Ui.start();
            byte is_canfd = UtilParam.is_canfd;
            form1.usb_recv_q.Clear();
            foreach (byte b in record(0x80, 0x11, 0xAA).Concat(record(0x00, 0x22, 0xBB))) form1.usb_recv_q.Enqueue(b);
            // no ZCANPro yet: nothing is taken from the queue
            Assert.Null(UtilParam.tcpClient);
            form1.CANQUE_Poll();
            Assert.Equal(18, form1.usb_recv_q.Count);

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                UtilParam.tcpClient = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                Socket zcanpro = listener.AcceptSocket();
                UtilParam.is_canfd = 0;
                form1.CANQUE_Poll();
                Assert.Equal(0, form1.usb_recv_q.Count);
                byte[] pkt = new byte[100];
                zcanpro.ReceiveTimeout = 5000;
                // only the CAN record: 6 header bytes, one 24-byte record, BCC
                Assert.Equal(6 + 24 + 1, zcanpro.Receive(pkt));
                Assert.Equal(0x22, pkt[6 + 11]);
                Assert.Equal(0xBB, pkt[6 + 16]);
                zcanpro.Close();
            }
            finally
            {
                UtilParam.tcpClient?.Close();
                UtilParam.tcpClient = null;
                UtilParam.is_canfd = is_canfd;
                listener.Stop();
                form1.usb_recv_q.Clear();
            }
        }
    }
}
