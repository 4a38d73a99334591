using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Usb_can.can_py;
using System.Net.Sockets;
using Usb_can.enum_;
using Usb_can.debug;
using Usb_can.tool;

namespace Usb_can
{
    /// <summary>
    /// Every field is public static and mutable, and nothing here synchronizes access between
    /// threads. Static initializers run in textual order, so a field derived from another, such as
    /// USB_RECV_FRAME_MAX_LEN or HEART_FRAME2_LEN (19 + 13 = 32), must stay below its source.
    /// </summary>
    public class UtilParam
    {
        public static int is_running_upg = 0;

        /// <summary>
        /// 默认存放文件的目录
        /// </summary>
        public static string export_folder_url = "";

        /// <summary>
        /// 标识设备
        /// </summary>
        public static byte CAN_DEV = 0;//普通CAN
        /// <summary>
        /// These are static fields, not const, so they can be reassigned and cannot serve as case
        /// labels in a switch.
        /// </summary>
        public static byte CANFD_DEV = 1;//CANFD

        /// <summary>
        /// usb frame相关
        /// </summary>

        /// <summary>
        /// USB接收缓冲区
        /// </summary>
        public static int USB_RECV_BUFF_MAX_LEN = 1024 * 1000;

        /// <summary>
        /// USB发送缓冲区最大
        /// </summary>
        public static int USB_WRITE_BUFF_MAX_LEN = 1024 * 1000 * 3;

        /// <summary>
        /// USB波特率
        /// </summary>
        public static int USB_BAUD = 6000000;

        /// <summary>
        /// USB一次接收最大长度 实际不限制
        /// </summary>
        public static int USB_RECV_FRAME_MAX_LEN = USB_RECV_BUFF_MAX_LEN;

        /// <summary>
        /// USB 授权CFG信息
        /// </summary>
        public static int CFG_DATA_FRAME_LEN = 533;

        /// <summary>
        /// USB 授权CFG信息2
        /// </summary>
        public static int CFG_DATA_FRAME_LEN_2 = 547;
       
        /// <summary>
        /// 波特率探测命命令长度
        /// </summary>
        public static int CFG_CMD_BAUD_DECT_LEN = 19;

        /// <summary>
        /// 写入数据长度
        /// </summary>
        public static int CFG_DATA_WRITE_LEN = 11;
        /// <summary>
        /// 心跳数据帧（设备）
        /// </summary>
        public static int HEART_FRAME_LEN = 17;

        /// <summary>
        /// 心跳数据帧2
        /// </summary>
        public static int HEART_FRAME2_LEN = CFG_CMD_BAUD_DECT_LEN + 13;

        /// <summary>
        /// 一帧CAN数据最小长度
        /// </summary>
        public static int CAN_QUEUE_FRAM_LEN_MIN = 8;

        /// <summary>
        /// BRS,ID,E1的长度
        /// </summary>
        public static byte CAN_QUEUE_FRAM_BRS_ID_E1_LEN = 6;

        /// <summary>
        /// 一帧CAN数据最大长度
        /// </summary>
        public static int CAN_QUEUE_FRAM_LEN_MAX = 64 + 8;

        /// <summary>
        /// USB CDC数据传输包大小
        /// </summary>
        public static int USB_CDC_DATA_PACKET_SIZE = 64;

        /// <summary>
        /// CAN扩帧标识
        /// </summary>
        public static byte CAN_FF_EXTENDED = 0x04;

        /// <summary>
        /// CAN远程帧标识
        /// </summary>
        public static byte CAN_FT_REMOTE = 0x02;

        /// <summary>
        /// CANFD开启BRS，波特率加速
        /// </summary>
        public static byte CAN_BRS_ENABLE = 0x01;

        /// <summary>
        /// 设备波特率探测超时
        /// </summary>
        public static int TIMER_OUT = 20;

        /// <summary>
        /// 退出接收标识
        /// </summary>
        public static int exit_recv = 0;

        /// <summary>
        /// 配置数据帧头1(设备)
        /// </summary>
        public static byte CFG_H1 = 0x49;

        /// <summary>
        /// 数据帧头2(设备)
        /// </summary>
        public static byte CFG_H2 = 0x3b;

        /// <summary>
        /// 配置数据帧尾1(设备)
        /// </summary>
        public static byte CFG_E1 = 0x45;

        /// <summary>
        /// 配置数据帧尾2(设备)
        /// </summary>
        public static byte CFG_E2 = 0x2e;

        /// <summary>
        /// 修改波特率配置
        /// </summary>
        public static byte CFG_BAUD = 0x30;

        /// <summary>
        /// 波特率探测帧长度
        /// </summary>
        public static byte BAUD_DECT_FRAME_LEN = 19;

        /// <summary>
        /// 进制转换
        /// </summary>
        public static char[] str_table = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

        /// <summary>
        /// 标题
        /// </summary>
        public static string title_info = "UCANFD to CANFDNET Tool";
     
       /// <summary>
        /// 软件版本
        /// </summary>
        public static string ver = "V1.0.2";

        public static string title_con_info = "";
        public static string soft_ver = "";

        /// <summary>
        /// 心跳接收标识
        /// </summary>
        public static byte heart_recv_flag = 0x01;


        /// <summary>
        /// 发送时间
        /// </summary>
        public static int send_tm = 0;

        /// <summary>
        /// 已过的发送时间
        /// </summary>
        public static int send_tm_sj = 0;

       

        public static String cur_uart = "";




        /// <summary>
        /// CFG最大条数
        /// </summary>
        public static int CFG_NUM = 1024;

        /// <summary>
        /// CFG过滤器条数
        /// </summary>
        public static int FILTER_NUM = 14;

        /// <summary>
        /// 1：连接串口
        /// </summary>
        public static bool is_con_serial = false;

        /// <summary>
        /// 1：连接slcan
        /// </summary>
        public static bool is_con_zc_serial = false;

        /// <summary>
        /// Read by Util.getTime and Util.getTimeFile.
        /// </summary>
        public static int time_format = 0;//0：日志默认时间格式  其他：时间戳（秒）

        public static string lang_user = "0";

        /// <summary>
        /// ARB波特率
        /// </summary>
        public static int[] arb_int = { 1000, 800, 500, 400, 250, 200, 125, 100, 50, 40, 25, 20, 15, 10, 5 };
        /// <summary>
        /// Parallel to arb_int by index, and both hold 15 entries: index 2 pairs 500 with "86.6%".
        /// An entry added to one array needs a matching entry in the other.
        /// </summary>
        public static string[] arb_int_smp = { "75%", "80%", "86.6%", "86.6%", "87.5%", "86.6%", "87.5%", "86.6%", "87.5%", "86.6%", "87.5%", "86.6%", "85%", "86.6%", "86.6%" };
        /// <summary>
        /// 接收时获取位
        /// </summary>
        public static int[] bit_get = { 1, 2, 4, 8, 16, 32, 64, 128 };

        /// <summary>
        /// DATA波特率
        /// </summary>
        public static int[] data_int = { 5000, 4000, 2000, 1000, 800, 500, 400, 250, 200, 125, 100 };
        /// <summary>
        /// Parallel to data_int by index, and both hold 11 entries: index 0 pairs 5000 with "75%".
        /// </summary>
        public static string[] data_int_smp = { "75%", "73.3%", "73.3%", "75%", "80%", "86.6%", "86.6%", "87.5%", "86.6%", "87.5%", "86.6%" };
      

        /// <summary>
        /// 长度
        /// </summary>
        public static int[] canfd_lit = { 0,1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };
        /// <summary>
        /// canfd_lit maps a DLC of 0 to 15 to a byte count, e.g. DLC 9 gives 12 and DLC 15 gives
        /// 64. can_lit covers classic CAN, where DLC and length are equal up to 8.
        /// </summary>
        public static int[] can_lit = { 0, 1, 2, 3, 4, 5, 6, 7, 8 };

        /// <summary>
        /// CAN 数据帧格式
        /// </summary>
        public static byte CAN_QUEUE_FRAM_H1 = 0x5A;//数据帧头
        /// <summary>
        /// The tail 0xA5 is the bitwise complement of the head 0x5A. A queued frame is between 8
        /// and 64 + 8 = 72 bytes long.
        /// </summary>
        public static byte CAN_QUEUE_FRAM_E1 = 0xA5;//数据帧固定帧尾

        /// <summary>
        /// 列表显示行数
        /// </summary>
        public static int dgv_show_num = 10000;

        /// <summary>
        /// 列表固定显示笔数
        /// </summary>
        public static int dgv_show_full_time = 300;


        /// <summary>
        /// 设备总线状态
        /// </summary>
        public static byte status_bus = 0x00;
        public static byte can2_3_status_bus = 0x00;

        //总线状态
        public static byte can0_bus_status = 0x00;
        public static byte can1_bus_status = 0x00;
        public static byte can2_bus_status = 0x00;
        public static byte can3_bus_status = 0x00;

        public static byte usb_bus_status = 0x00;
        /// <summary>
        /// 设备串口状态
        /// </summary>
        public static int status_uart = 0x00;

        /// <summary>
        /// 设备缓冲区状态
        /// </summary>
        public static byte buf_status = 0x00;

        public static byte can2_3_buf_status = 0x00;

       
        public static int send_pg_cnt = 3;
        public static string real_time_addr = "";

    

        public static bool  is_rtime_use = false;


        /// <summary>
        /// 接收错误（此帧长度不等于canid+dlc+2+len）
        /// </summary>
        public static int rev_err_cnt = 0;

        /// <summary>
        /// 列表显示浏条数
        /// 原1024
        /// </summary>
        public static int show_row_size = 15;

        /// <summary>
        /// 基础界面高度
        /// </summary>
        public static int show_win_size_h = 704;
        public static int show_win_size_w = 1300;

        /// <summary>
        /// 每周期发送次数
        /// </summary>
        public static ulong SEND_CNT = 0;

        /// <summary>
        /// 发送总计数
        /// </summary>
        public static ulong SEND_CNT_TOTAL = 0;

        //单组发送次数
        public static ulong SEND_CNT_SHOW = 0;



        /// <summary>
        /// 组合发送次数显示
        /// </summary>
        public static ulong SEND_CNT_G_SHOW = 0;

        public static byte send_start = 0;


        /// <summary>
        /// 帧分类总计数
        /// </summary>
        public static UInt64 can_num_total = 0;
        public static UInt64 can_send_total = 0;

        //组合发送开始
        public static byte send_group_start = 0;

        //连续发送开始
        public static byte is_continue_send = 0;

        /// <summary>
        /// 自动增加 id 增量
        /// </summary>
        public static UInt32 can_id_increment = 0;

        /// <summary>
        /// 连发-发送数据的通道数量
        /// </summary>
        public static byte can_qty = 2;
        /// <summary>
        /// 连发-发送数据的类型 1：fd  0:can
        /// </summary>
        public static byte is_canfd = 1;

        /// <summary>
        /// 发送波特率探测开始
        /// </summary>
        public static byte can_baud_dect_flag = 0;

        public static byte can_baud_dect_recv_flag = 0;
        /// <summary>
        /// ID 自动增加标志
        /// </summary>
        public static bool id_is_auto_increment = false;

        /// <summary>
        /// data字节 自动增加标志
        /// </summary>
        public static bool data_is_auto_increment = false;


        /// <summary>
        /// 发送数据队列中元素数量
        /// </summary>
        public static int send_group_ele_qty = 0;
        /// <summary>
        /// 发送组使能标志 1：使能 0：取消
        /// </summary>
        public static byte send_group_enable_flag = 0;
        /// <summary>
        /// 组合发送最大条数
        /// </summary>
        public static int SEND_GROUP_MAX = 64;

        /// <summary>
        /// 接收数据合并 并 增加时间；
        /// </summary>
        public static bool COMBINE_ID_IS = false;
        /// <summary>
        /// 是否暂停列表显示
        /// </summary>
        public static bool PAUSE_SHOW_IS = false;

        /// <summary>
        /// 设置状态使能
        /// </summary>
        public static byte can_status_show_en = 0;
        /// <summary>
        /// can errnum
        /// </summary>
        public static byte can0_recv_err_num = 0;
        /// <summary>
        /// These counters are bytes, so each holds 0 to 255.
        /// </summary>
        public static byte can0_send_err_num = 0;
        public static byte can1_recv_err_num = 0;
        public static byte can1_send_err_num = 0;

        public static byte can2_recv_err_num = 0;
        public static byte can2_send_err_num = 0;
        public static byte can3_recv_err_num = 0;
        public static byte can3_send_err_num = 0;


        /// <summary>
        /// can 中继方向
        /// </summary>
        public static byte can_repeater_dir = 0;

        /// <summary>
        /// 设备离线检测计数器
        /// </summary>
        public static int usb_heart_counter = 0;

        /// <summary>
        /// 杀死线程
        /// </summary>
        public static byte usb_off_flag = 0;

        
        //已经在发送的标志
        public static byte is_firing_can0 = 0;
        /// <summary>
        /// One flag per channel, 0 to 3, matching the other per-channel fields.
        /// </summary>
        public static byte is_firing_can1 = 0;
        public static byte is_firing_can2 = 0;
        public static byte is_firing_can3= 0;

        /// <summary>
        /// 授权信息口发送的允许
        /// </summary>
        public static byte is_lcon_use = 0x1;
        public static byte is_lcon_use_old= 0x0;


        /// <summary>
        /// 使能发送
        /// </summary>
        public static byte enable_flag_can0_old = 0x0;
        public static byte enable_flag_can1_old = 0x0;
        public static byte enable_flag_can2_old = 0x0;
        public static byte enable_flag_can3_old = 0x0;
        /// <summary>
        /// 长度
        /// </summary>
        public static int send_dlc_old = 8;
        public static int send_dlc_group_old = 8;

        /// <summary>
        /// 发送优先
        /// </summary>
        public static byte enable_flag_send_prio = 0;


        /// <summary>
        /// 显示数据帧数量
        /// </summary>
        public static byte dgv_flag_ctr = 0;

        /// <summary>
        /// 接收到配置信息字符
        /// </summary>
        public static byte cfg_recv_data_flag = 0;

        /// <summary>
        /// 1024 bytes, which is larger than either configuration frame length, 533 or 547.
        /// </summary>
        public static byte[] cfg_recv_data = new byte[1024];
        public static int cfg_recv_data_len = 0;

        /// <summary>
        /// 通时间内连接接收
        /// </summary>
        public static int con_rev_cnt = 0;

        /// <summary>
        /// 最大接收数量
        /// </summary>
        public static Int32 USB_RECV_Q_MAX = 40 * 1024;

        /// <summary>
        /// 发送暂停
        /// </summary>

        public static byte is_pause_send = 0;

        /// <summary>
        /// 设备打开标志
        /// </summary>
       public  static byte is_dev_open = 0;


        /// <summary>
        /// 中继模式
        /// </summary>
        public static Repeater_Mode repeater_mode = Repeater_Mode.online;
        //离线开始
        public static int old_repeater_byOffToOnlineTag = 0;
        public static int repeater_tag_local = 0;
        public static int is_send_to_repeater = 0;

        /// <summary>
        /// Util.add_debug_rec enqueues here only while is_debug_open is true.
        /// </summary>
        public static Queue_Debug queue_debug = new Queue_Debug(80000);


        //TCP部分
        public static TcpClient tcpClient = null;
        /// <summary>
        /// socket  端口
        /// </summary>
        public static int Tcp_port_no = 12345;

        /// <summary>
        /// 是否开启socket调试
        /// </summary>
        public static bool is_debug_open = false;

        /// <summary>
        /// 选择tcp时正在连接
        /// </summary>
        public static bool is_con_tcp_reset = false;


        /// <summary>
        /// Only 0 and 1 are used, as the inline note states.
        /// </summary>
        public static int dev_tcp_con = 0;//0x00:TCP未连接；0x01：TCP已连接；


        //网卡信息
        public static List<NetInfo> netInfos = null;

        public static int dev_uart_con = 0;//0x00:未连接UART；0x01：已连接UART；

        public static int reset_dev_uart_con_tag = 0;
        /// <summary>
        /// 正在tcp连接
        /// </summary>
        public static int is_tcp_con_ing = 0;

        /// <summary>
        /// 已经tcp连接航行
        /// </summary>
        public static int is_tcp_con_suc = 0;

        public static int dev_start_tag = 0;

        /// <summary>
        /// 保存一下默认界面使能标志
        /// </summary>
        public static byte can0_en_old = 0x00;
        public static byte can1_en_old = 0x00;
        public static byte can2_en_old = 0x00;
        public static byte can3_en_old = 0x00;



        /// <summary>
        /// 头
        /// </summary>
        public static byte tcp_head_cmd = 0x55;

        /// <summary>
        /// 读取头
        /// </summary>
        public static byte read_h_cmd = 0x50;
        public static byte read_h_third_cmd = 0x00;
        public static int read_h_dlc = 9;
        public static byte read_h_encry_cmd = 0x40;
        /// <summary>
        /// Starts as an empty array, not null, so Length reads 0 until a value is assigned.
        /// </summary>
        public static byte[] encry_bytes = { };
        /// <summary>
        /// The plain read uses read_h_dlc 9; the encrypted read uses 23.
        /// </summary>
        public static int read_h_encry_dlc = 23;

        /// <summary>
        /// 2 + 1 + 1 + 1 + 4 + 1 = 10 bytes; a received network frame shorter than this cannot be
        /// complete.
        /// </summary>
        public static byte NET_RECV_FRAME_LEN_MIN = 2 + 1 + 1 + 1 + 4 + 1;

        /// <summary>
        /// 2000 + 1000 = 3000 bytes.
        /// </summary>
        public static int NET_SPLIT_BUFF_LEN = 2000+1000;


        /// <summary>
        /// 网络帧头H1
        /// </summary>
        public static byte NET_FRAME_H1 = 0x55;

        /// <summary>
        /// 网络帧头 类型 具体定义如下：
        /// bit[7] 扩展    bit[6:4]仲裁域波特率   bit[3] 错误帧     bit[2]  远程帧（本属性是CAN2.0专属性质）
        /// bit[1] 帧类型，0代表CAN，1代表CANFD     bit[0] 发送类型标志是 0标准帧，1拓展帧；
        /// 其中bit[0]只有在bit[2]远程帧为0，数据帧场景下才有含义，但依旧填写，远程帧情况下强制数据域无效
        /// 
        /// 帧头、长度、类型、FFTRBRSID共占：1+1+1+4=7个字节；
        /// 长度：19或67
        /// </summary>
        public static byte NET_FRAME_H1_TYPE_PARA_RESVD_DLEN_LEN = 1 + 1 + 4;


        /// <summary>
        /// These are bit values, not masks. In the frame type byte described above, CAN or CANFD
        /// sits at bit 1, so CANFD there is 0x02.
        /// </summary>
        public static byte NET_FRAME_TYPE_CAN = 0;
        public static byte NET_FRAME_TYPE_CANFD = 1;

        /// <summary>
        /// 8 bytes, the size of a long.
        /// </summary>
        public static byte TIME_STAMP_LEN = 8;

        public static byte NET_CANFRAME_TYPE_RTR = 1;

        public static int NET_SEND_BUFF_SIZE = 1500;

        /// <summary>
        /// 计数
        /// </summary>
        public static int n_sum = 0;

        /// <summary>
        /// 网络协议1.0版本
        /// </summary>
        public static Byte PROTOCOL_V1_0 = 0;

        /// <summary>
        /// 网络协议1.1版本
        /// </summary>
        public static Byte PROTOCOL_V1_1 = 1;

        /// <summary>
        /// can0总线波特率 KHz
        /// </summary>
        public static int can0_bus_rate = 0;
        /// <summary>
        /// can1总线波特率 KHz
        /// </summary>
        public static int can1_bus_rate = 0;
        /// <summary>
        /// can2总线波特率 KHz
        /// </summary>
        public static int can2_bus_rate = 0;
        /// <summary>
        /// can3总线波特率 KHz
        /// </summary>
        public static int can3_bus_rate = 0;

        /// <summary>
        /// can0总线负载
        /// </summary>
        public static int can0_bus_load_rate = 0;
        /// <summary>
        /// can1总线负载
        /// </summary>
        public static int can1_bus_load_rate = 0;
        /// <summary>
        /// can2总线负载
        /// </summary>
        public static int can2_bus_load_rate = 0;
        /// <summary>
        /// can3总线负载
        /// </summary>
        public static int can3_bus_load_rate = 0;



        /// <summary>
        /// can0接收速率
        /// </summary>
        public static int can0_recv_rate = 0;
        /// <summary>
        /// can1接收速率
        /// </summary>
        public static int can1_recv_rate = 0;
        /// <summary>
        /// can0发送速率
        /// </summary>
        public static int can0_send_rate = 0;
        /// <summary>
        /// can1发送速率
        /// </summary>
        public static int can1_send_rate = 0;
        /// <summary>
        /// can2接收速率
        /// </summary>
        public static int can2_recv_rate = 0;
        /// <summary>
        /// can3接收速率
        /// </summary>
        public static int can3_recv_rate = 0;
        /// <summary>
        /// can2发送速率
        /// </summary>
        public static int can2_send_rate = 0;
        /// <summary>
        /// can3发送速率
        /// </summary>
        public static int can3_send_rate = 0;
        /// <summary>
        /// 数据增量
        /// </summary>
        public static ulong data_increment = 0;

        /// <summary>
        /// vs can 版本标识
        /// </summary>
        public static DEV DEV_S_USED;
    }
}
