/*
 * Turns a byte stream from the network into checked frames and passes each good frame to
 * NET_Ringq_Push. NET_Ringq_Push unpacks the CAN or CAN FD records inside a frame into the
 * per-channel ring buffers of Form1.ringbuffer_net_arr. NET_Recv_Process keeps an unfinished
 * trailing frame in net_buff, tracked by split_flag and split_offset, and puts it in front of the
 * next segment. Segments must therefore reach one instance in stream order. Records flagged for
 * upload are time-stamped and their flag bits rewritten, and the whole frame is sent back over
 * UtilParam.tcpClient. Errors end processing of the current data, and NET_Recv_Process catches any
 * exception and only logs it.
 */
using System;
using System.Drawing;
using Usb_can.Net;

namespace Usb_can.tool
{

    public class NetProject
    {
        /// <summary>
        /// Holds the unfinished tail of a frame between calls, and is parsed in place of the
        /// caller's buffer after a merge; held plus new bytes must fit in NET_SPLIT_BUFF_LEN.
        /// </summary>
        private byte[] net_buff = new byte[UtilParam.NET_SPLIT_BUFF_LEN];
        /// <summary>
        /// Count of held bytes in net_buff; it can be nonzero only while split_flag is 1, so a tail
        /// saved by the hold branch always starts at index 0.
        /// </summary>
        private uint split_offset = 0;
        private uint split_dlen = 0;
        /// <summary>
        /// Set to 1 when a call ends on a partial frame, so the next call merges before parsing.
        /// </summary>
        private byte split_flag = 0;
        private byte split_no_dlen_flag = 0;
        /// <summary>
        /// Frames are a start byte equal to NET_FRAME_H1, a header whose bytes 4 and 5 hold the
        /// big-endian payload length, the payload, then one XOR check byte. Complete frames are
        /// copied and pushed, and a partial frame at the end is saved. A wrong start byte stops
        /// parsing and discards the rest, and an oversize length or check mismatch returns at once.
        /// </summary>
        public void NET_Recv_Process(byte[] buff, uint recv_len)
        {
            uint i = 0;
            uint dlen = 0;
            uint j, len = recv_len, tmp_len;
            byte parity;
            byte[] frame_buff = buff;
            int cnt = 0;
            uint left_len = len;
            try
            {
                // Appends the new segment after the held bytes and parses from net_buff instead;
                // if the total would overflow, the new bytes are dropped and the held bytes and
                // flag are kept.
                if (split_flag == 1)
                {
                    if (split_offset + len > UtilParam.NET_SPLIT_BUFF_LEN)
                    {
                        Util.add_debug_rec(Util.getTime(), "NET_SPLIT_BUFF_LEN ERR " + split_offset + len, Color.Black);
                        return;
                    }
                    for (cnt = 0; cnt < len; cnt++)
                    {
                        net_buff[split_offset + cnt] = frame_buff[cnt + i];
                    }
                    split_flag = 0;
                    frame_buff = net_buff;
                    // len now spans held plus new bytes; for example, 10 held and 50 received
                    // gives 60 bytes parsed from index 0.
                    len += split_offset;
                    split_offset = 0;
                }
                for (i = 0; i < len;)
                {
                    left_len = len - i;
                    // A header cut short counts as length 0, so the frame is held for the next
                    // segment.
                    dlen = left_len < UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN ? 0 : ((uint)(frame_buff[i + 4]) << 8) + frame_buff[i + 5];
                    // Any byte that is not the frame start ends parsing of this segment; the
                    // remaining bytes are neither pushed nor held.
                    if (frame_buff[i] == UtilParam.NET_FRAME_H1)
                    {
                        // Whole frame size is header plus payload plus check byte; for example,
                        // bytes 4 and 5 of 0x01 and 0x20 give dlen 288, so tmp_len is 289 plus the
                        // header length. Sizes over 1500 would not fit the copy below and end the
                        // call.
                        tmp_len = dlen + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 1;
                        if (tmp_len > 1500)
                        {
                            Util.add_debug_rec(Util.getTime(), "err dlen " + dlen, Color.Black);
                            return;
                        }
                        if (left_len >= tmp_len)
                        {
                            // The check byte is the XOR of every byte before it, start byte
                            // included; for example, 0xAA, 0x01, 0x02 give 0xA9.
                            parity = frame_buff[i];
                            for (j = 1; j < tmp_len - 1; j++)
                            {
                                parity ^= frame_buff[i + j];
                            }
                            if (parity == frame_buff[i + tmp_len - 1])
                            {
                                // A fresh 1500-byte copy is needed because NET_Ringq_Push writes
                                // timestamps and flag bits into it and bounds its reads by this
                                // array's length, not by tmp_len.
                                byte[] can_frame_buff = new byte[1500];
                                for (j = 0; j < tmp_len; j++)
                                {
                                    can_frame_buff[j] = frame_buff[i + j];
                                }
                                NET_Ringq_Push(tmp_len, can_frame_buff);
                                i += tmp_len;
                            }
                            else
                            {
                                // A mismatch drops this frame and every later byte of the segment.
                                Util.add_debug_rec(Util.getTime(), "err data " + parity + " -> " + frame_buff[i + tmp_len - 1], Color.Black);
                                return;
                            }
                        }
                        else
                        {
                            // i + left_len equals len, so this tests whether all parsed data could
                            // be held.
                            if (i + left_len > UtilParam.NET_SPLIT_BUFF_LEN)
                            {
                                Util.add_debug_rec(Util.getTime(), "NET_SPLIT_BUFF_LEN ERR " + (i + left_len), Color.Black);
                                return;
                            }
                            // split_offset is 0 here; when frame_buff is net_buff itself, bytes
                            // move toward lower indices, so copying upward never overwrites a byte
                            // not yet read.
                            for (cnt = 0; cnt < left_len; cnt++)
                            {
                                net_buff[split_offset + cnt] = frame_buff[cnt + i];
                            }
                            split_offset = left_len;
                            split_flag = 1;
                            break;
                        }
                    }
                    else
                    {
                        Util.add_debug_rec(Util.getTime(), "err data ", Color.Orange);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // The exception is swallowed after the parser state is logged; split_flag and
                // split_offset keep whatever values they had when it was raised.
                Util.add_debug_rec(Util.getTime(), " len=" + len + " i=" + i + " split_offset=" + split_offset + " left_len=" + left_len + " dlen=" + dlen + " split_flag=" + split_flag + " net_buffi" + cnt, Color.Orange);

            }
        }
        /// <summary>
        /// da is the frame copied by NET_Recv_Process: byte 1 is the frame type, bytes 4 and 5 the
        /// payload length, and records follow the header every 24 bytes for CAN or 80 for CAN FD.
        /// Within a record, bytes 12 and 13 are a flag key, byte 14 the channel and byte 15 the
        /// data length. Every path returns 0, so the result carries no status.
        /// </summary>
        public int NET_Ringq_Push(uint len, byte[] da)
        {
            RingBuffer_NET ringq_buff = Form1.ringbuffer_net_arr[0];
            byte active_upload_flag = 0;
            uint i = 0;
            int tail;
            uint j;
            uint da_dlen = 0;
            byte[] controller_type = new byte[4];
            // Each channel's cantype_filter shifted right by 7; a channel whose value equals
            // NET_FRAME_TYPE_CAN refuses records with bit 4 of the key set.
            controller_type[0] = (byte)(Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter >> 7);
            controller_type[1] = (byte)(Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter >> 7);
            controller_type[2] = (byte)(Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter >> 7);
            controller_type[3] = (byte)(Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter >> 7);

            byte fun = da[1];
            if (fun == UtilParam.NET_FRAME_TYPE_CAN || fun == UtilParam.NET_FRAME_TYPE_CANFD)
            {
                byte send_frame_len = 24;
                if (fun == UtilParam.NET_FRAME_TYPE_CANFD)
                {
                    // CAN FD frames are refused outright when UtilParam.is_canfd equals
                    // NET_FRAME_TYPE_CAN.
                    if (UtilParam.is_canfd == UtilParam.NET_FRAME_TYPE_CAN)
                    {
                        Util.add_debug_rec(Util.getTime(), "can_type == CANET_TYPE", Color.Red);
                        return 0;
                    }
                    send_frame_len = 80;
                }
                da_dlen = ((uint)da[4] << 8) + da[5];
                // Walks the payload by stride; for example, da_dlen 48 with CAN frames reads
                // records at payload offsets 0 and 24. A record that runs past da, or names a
                // channel at or above can_qty, ends the whole call, dropping later records and any
                // pending upload.
                for (i = 0; i < da_dlen;)
                {
                    if ((long)i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 16 > da.Length)
                    {
                        Util.add_debug_rec(Util.getTime(), "frame len err " + da_dlen, Color.Red);
                        return 0;
                    }
                    uint can_frame_sframe_key = ((uint)da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 12] << 8) + da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 13];
                    byte can_frame_dlen = da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 15];
                    byte can_index = da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 14];
                    // The queued part starts TIME_STAMP_LEN bytes into the record and spans 8 +
                    // can_frame_dlen bytes, all of which must lie inside da.
                    if ((long)i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + UtilParam.TIME_STAMP_LEN + 8 + can_frame_dlen > da.Length)
                    {
                        Util.add_debug_rec(Util.getTime(), "frame len err " + can_frame_dlen, Color.Red);
                        return 0;
                    }
                    if (can_index >= UtilParam.can_qty)
                    {
                        return 0;
                    }

                    ringq_buff = Form1.ringbuffer_net_arr[can_index];


                    if ((controller_type[can_index] == UtilParam.NET_FRAME_TYPE_CAN) && (((can_frame_sframe_key >> 4) & 0x01) == 1))
                    {
                        Util.add_debug_rec(Util.getTime(), "CONTROLLER_TYPE_CAN is fail", Color.Red);
                        return 0;
                    }

                    // A record takes 10 + can_frame_dlen ring bytes: CAN_QUEUE_FRAM_H1, the copied
                    // bytes, and CAN_QUEUE_FRAM_E1, so 8 data bytes need 18. The ring must report
                    // more than 76 free bytes and more than that count, or this and all later
                    // records are skipped.
                    uint left_qty = (uint)ringq_buff.get_queue_left_size();
                    if (left_qty > 76 && left_qty > 10 + (uint)can_frame_dlen)
                    { //确保队列够用
                        // Bytes go straight into _buffer through a local tail that wraps modulo
                        // _nSize, and _nTail is stored once after the end marker, so the record
                        // counts as queued only when complete.
                        tail = ringq_buff._nTail;
                        ringq_buff._buffer[tail] = UtilParam.CAN_QUEUE_FRAM_H1;
                        tail = (tail + 1) % ringq_buff._nSize;

                        for (j = 0; j < (8 + can_frame_dlen); j++)
                        {
                            ringq_buff._buffer[tail] = da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + j + UtilParam.TIME_STAMP_LEN];
                            tail = (tail + 1) % ringq_buff._nSize;
                        }

                        ringq_buff._buffer[tail] = UtilParam.CAN_QUEUE_FRAM_E1;
                        tail = (tail + 1) % ringq_buff._nSize;
                        ringq_buff._nTail = tail;



                        // With bit 3 of the key set, the record's first 8 bytes become the
                        // big-endian value of Util.DateTimeToTimestampUs for now, and byte 13
                        // loses bit 3 and gains bit 2, so 0x08 becomes 0x04. The ring copy was
                        // taken first, so it keeps the received bytes.
                        if (((can_frame_sframe_key >> 3) & 0x01) == 1)
                        {
                            active_upload_flag = 1;
                            j = i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN;

                            long now = Util.DateTimeToTimestampUs(DateTime.UtcNow);
                            da[j++] = (byte)(now >> 56);
                            da[j++] = (byte)(now >> 48);
                            da[j++] = (byte)(now >> 40);
                            da[j++] = (byte)(now >> 32);
                            da[j++] = (byte)(now >> 24);
                            da[j++] = (byte)(now >> 16);
                            da[j++] = (byte)(now >> 8);
                            da[j++] = (byte)(now);
                            da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 13] = (byte)(da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 13] & 0xF7);
                            da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 13] = (byte)(da[i + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 13] | 0x04);
                        }
                        // The stride is added only after a record is queued, so after a no-space
                        // break i still points at the record that was not queued.
                        i += send_frame_len;
                    }
                    else
                    {
                        Util.add_debug_rec(Util.getTime(), "no space " + left_qty, Color.Red);
                        break;
                    }
                }

                if (active_upload_flag == 1)
                {
                    // i - send_frame_len is the last queued record, and only its channel's
                    // enable_flag_no decides whether the frame goes out; when it is 0, da stays
                    // edited but nothing is sent.
                    byte port_no = da[i - send_frame_len + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN + 14];
                    if ((port_no == 0) && (Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no == 0))
                    {
                        return 0;
                    }
                    else if ((port_no == 1) && (Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no == 0))
                    {
                        return 0;
                    }
                    else if ((port_no == 2) && (Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no == 0))
                    {
                        return 0;
                    }
                    else if ((port_no == 3) && (Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no == 0))
                    {
                        return 0;
                    }
                    // The check byte sits right after header and payload and is recomputed with
                    // Util.Bcc because timestamps and key bits changed; the frame is sent as len +
                    // 1 bytes.
                    len = da_dlen + UtilParam.NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN;
                    da[len] = Util.Bcc(da, (int)len);
                    if (UtilParam.tcpClient != null)
                    {
                        // A SendTimeout of 0 sets no time limit on the socket send.
                        UtilParam.tcpClient.Client.SendTimeout = 0;
                        UtilParam.tcpClient.Client.Send(da, (int)len + 1, System.Net.Sockets.SocketFlags.None);
                    }
                }
            }
            else if (fun == 2)
            {
                // Frame type 2 is only logged; nothing is queued for it.
                Util.add_debug_rec(Util.getTime(), "NET_FRAME_TYPE_TIMER", Color.Red);
            }
            else
            {
                Util.add_debug_rec(Util.getTime(), "cmd err ", Color.Red);
            }
            return 0;
        }
    }

}
