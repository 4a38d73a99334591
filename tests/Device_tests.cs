using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Usb_can.Tests
{
    public class Device_tests
    {
        public Device_tests()
        {
            // xUnit builds a new instance for each test, so every test starts from a reset UI.
            Ui.reset();
        }

        [Fact]
        public void scan_lists_the_attached_adapter_model_and_index()
        {
            using (Stand_in.adapter("0104", "COM6"))
            {
                Ui.click(Ui.dev, "btn_scan_set");
                Ui.select("USB-CAN 四通道");
                Assert.Equal(new object[] { "0" }, Ui.call(() => new object[] { Ui.get<ComboBox>(Ui.dev, "cmb_index").Items[0] }));
                Assert.Equal("已重新扫描设备！", Ui.text(Ui.dev, "lb_status"));
            }
        }

        [Fact]
        public void open_reads_the_configuration_and_sizes_the_window_for_the_channels()
        {
            using (Stand_in adapter = Stand_in.adapter("0100", "COM7"))
            {
                Ui.open("USB-CANFD 双通道");
                // Waits until the adapter has served the configuration before the label is read.
                adapter.wait_line(l => l == "config page 0 read");
                string model = Ui.text(Ui.dev, "lb_model");
                Assert.Contains("CANFD-200U", model);
                Assert.Contains("固件版本：V1.6", model);
                // Window height follows the channel count: 230 with two channels, and 150 after
                // close.
                Assert.Equal(230, Ui.call(() => Ui.dev.Size.Height));
                Assert.Equal(2, UtilParam.can_qty);
                Ui.close();
            }
        }

        [Fact]
        public void a_device_that_does_not_answer_offers_close_without_info()
        {
            // a port that nobody answers on, listed as an adapter
            Process pty = Process.Start("python3", "-c \"import os,time; m,s=os.openpty(); os.symlink(os.ttyname(s),'COM9'); time.sleep(600)\"");
            // Same tab-separated class, hardware id and friendly name line that the device list
            // stub reads.
            File.AppendAllText("usb_devices.txt", "Ports\tUSB\\VID_3562&PID_0103\\COM9\tUSB 串行设备 (COM9)\n");
            try
            {
                // The scan must not start before the port link exists.
                Assert.True(Ui.wait(() => File.Exists("COM9")));
                Ui.click(Ui.dev, "btn_scan_set");
                Ui.select("USB-CAN 单通道");
                Ui.click(Ui.dev, "btn_open_dev");
                Assert.True(Ui.wait(() => Ui.call(() => Ui.get<Button>(Ui.dev, "btn_close_noinfo").Visible)), Ui.text(Ui.dev, "lb_status"));
                Assert.Equal("设备已连接，但读取信息失败!", Ui.text(Ui.dev, "lb_status"));
                Ui.click(Ui.dev, "btn_close_noinfo");
                // Closing without info must both restore the open button and close the serial
                // port.
                Assert.True(Ui.wait(() => Ui.call(() => Ui.get<Button>(Ui.dev, "btn_open_dev").Visible) && !Form1.serial_.IsOpen));
            }
            finally
            {
                if (!pty.HasExited) pty.Kill();
                File.Delete("COM9");
                // Removes only the line added above, so the other entries stay in the list.
                File.WriteAllText("usb_devices.txt", File.ReadAllText("usb_devices.txt").Replace("Ports\tUSB\\VID_3562&PID_0103\\COM9\tUSB 串行设备 (COM9)\n", ""));
            }
        }

        [Fact]
        public void start_writes_a_config_page_that_enables_the_channel()
        {
            using (Stand_in adapter = Stand_in.adapter("0100", "COM7"))
            {
                Ui.open("USB-CANFD 双通道");
                Ui.start_channel(0, can_set_frm => Ui.call(() =>
                {
                    Ui.get<ComboBox>(can_set_frm, "cmb_arb_baud").SelectedIndex = 3;
                    Ui.get<ComboBox>(can_set_frm, "cmb_data_baud").SelectedIndex = 2;
                }));
                // Arbitration index 3 is 400 kbps and data index 2 is 2000 kbps, as the label
                // check below shows.
                adapter.wait_line(l => l.StartsWith("config page 0 write accepted; enabled [0]; arb [400000,"));
                Assert.StartsWith("CAN0 (仲裁域:400kbps 86.6%   数据域:2000kbps 73.3%", Ui.text(Ui.dev, "lb_can0_t"));
                Ui.close();
            }
        }

        [Fact]
        public void stop_resets_the_channel_on_the_device()
        {
            using (Stand_in adapter = Stand_in.adapter("0100", "COM7"))
            {
                Ui.open("USB-CANFD 双通道");
                Ui.start_channel(1);
                adapter.wait_line(l => l.Contains("enabled [1];"));
                Ui.click(Ui.dev, "btn_set_can1_stop");
                adapter.wait_line(l => l == "reset 0000010000: enabled []");
                Assert.True(Ui.wait(() => Ui.call(() => Ui.get<Button>(Ui.dev, "btn_set_can1_start").Enabled)));
                Assert.Equal("CAN1", Ui.text(Ui.dev, "lb_can1_t"));
                Ui.close();
            }
        }

        [Fact]
        public void close_resets_the_device_and_returns_to_the_selection()
        {
            using (Stand_in adapter = Stand_in.adapter("0101", "COM8"))
            {
                Ui.open("USB-CANFD 单通道");
                Ui.start_channel(0);
                Ui.close();
                adapter.wait_line(l => l == "reset 0101010101: enabled []");
                Assert.Equal(150, Ui.call(() => Ui.dev.Size.Height));
                Assert.Equal(0, Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no);
            }
        }

        static void receive(params byte[][] chunks)
        {
            foreach (byte[] chunk in chunks)
            {
                // Each chunk is a separate call on the UI thread, as if it came from a separate
                // read.
                Ui.call(() => Ui.run(Ui.start(), "Usb_Data_process", chunk, chunk.Length));
            }
        }

        /// <summary>
        /// Appends the XOR of every byte, head included, then the 0xA5 tail. Example: 0x5A 0xFF
        /// gives XOR 0xA5.
        /// </summary>
        static byte[] with_xor(params byte[] beat)
        {
            byte[] full = new byte[beat.Length + 2];
            beat.CopyTo(full, 0);
            for (int i = 0; i < beat.Length; i++) full[beat.Length] ^= beat[i];
            full[beat.Length + 1] = 0xA5;
            return full;
        }

        [Fact]
        public void heartbeats_of_both_formats_are_read_only_with_a_good_xor()
        {
            Ui.start();
            Form1.dEV_S.dEV_CFG_UNION.para.protocol_ver = 1;
            UtilParam.can_qty = 2;
            // Rate 0x01F4 = 500, high byte first. Status 0x09 puts 2 in bits 2-3 for CAN0 and 1 in
            // bits 0-1 for CAN1.
            byte[] beat = with_xor(0x5A, 0xFF, 0x01, 0xF4, 0x00, 0x20, 0x00, 0x10, 0x00, 0x05, 0x09, 0x00, 200, 0, 3, 0);
            receive(beat);
            Assert.Equal(500, UtilParam.can0_bus_rate);
            Assert.Equal(0x20, UtilParam.can0_bus_load_rate);
            Assert.Equal(0x09, UtilParam.status_bus);
            Assert.Equal(200, UtilParam.can0_send_err_num);
            // The rate byte changes but the XOR is not corrected, so the rate would read 0x7FF4 if
            // the beat were accepted.
            beat[2] = 0x7F;
            beat[beat.Length - 2] ^= 0x01;
            receive(beat);
            Assert.Equal(500, UtilParam.can0_bus_rate);

            UtilParam.can_qty = 4;
            // Pairs alternate rate and load per channel, so CAN3 reads 7 and 8. Then come the two
            // status bytes, and the error counts 1..8 end with CAN3 receive = 8.
            byte[] beat4 = with_xor(0x5A, 0xFE, 0, 1, 0, 2, 0, 3, 0, 4, 0, 5, 0, 6, 0, 7, 0, 8, 0x01, 0x04, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8, 0);
            Assert.Equal(33, beat4.Length);
            receive(beat4);
            Assert.Equal(7, UtilParam.can3_bus_rate);
            Assert.Equal(8, UtilParam.can3_bus_load_rate);
            Assert.Equal(0x04, UtilParam.can2_3_status_bus);
            Assert.Equal(8, UtilParam.can3_recv_err_num);
            // Shared static state is restored for the tests that follow.
            UtilParam.can_qty = 2;
            UtilParam.status_bus = 0;
            UtilParam.can2_3_status_bus = 0;
        }

        [Fact]
        public void a_record_batch_split_across_two_reads_is_queued_whole()
        {
            Form1 form1 = Ui.start();
            form1.usb_recv_q.Clear();
            // The batch is split after four bytes. After the second read the queue must hold all
            // 11 bytes in order.
            byte[] record = { 0x5A, 0x03, 0x00, 0x00, 0x00, 0x01, 0x23, 0x11, 0x22, 0x33, 0xA5 };
            receive(new byte[] { 0x5A, 0x03, 0x00, 0x00 }, new byte[] { 0x00, 0x01, 0x23, 0x11, 0x22, 0x33, 0xA5 });
            Assert.Equal(record.Length, form1.usb_recv_q.Count);
            for (int i = 0; i < record.Length; i++)
            {
                // Ring buffer: positions wrap modulo _nSize, starting from _nHead.
                Assert.Equal(record[i], form1.usb_recv_q._buffer[(form1.usb_recv_q._nHead + i) % form1.usb_recv_q._nSize]);
            }
            form1.usb_recv_q.Clear();
        }

        [Fact]
        public void a_configuration_reply_split_across_reads_is_read_whole()
        {
            Ui.start();
            // Only head, tail and offset 200 are set; every other byte is zero.
            byte[] reply = new byte[533];
            reply[0] = 0x49;
            reply[1] = 0x3B;
            reply[200] = 0x5A;
            reply[531] = 0x45;
            reply[532] = 0x2E;
            // Cleared first so that a flag of 1 afterwards can only come from this reply.
            UtilParam.cfg_recv_data_flag = 0;
            // the middle part starts with the CAN batch head byte
            receive(reply.Take(200).ToArray(), reply.Skip(200).Take(300).ToArray(), reply.Skip(500).ToArray());
            Assert.Equal(1, UtilParam.cfg_recv_data_flag);
            Assert.Equal(533, UtilParam.cfg_recv_data_len);
            Assert.Equal(0x5A, UtilParam.cfg_recv_data[200]);
            UtilParam.cfg_recv_data_flag = 0;
        }
    }
}
