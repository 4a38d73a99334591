/*
 * Pairs a DEV with a raw byte array of UtilParam.CFG_NUM bytes; DEV_S holds one pair.
 */
using System;

namespace Usb_can.can_py
{
    [Serializable]
    public class DEV_CFG_UNION   //设备配置联合体  
    {
        public DEV para;
        public byte[] data = new byte[UtilParam.CFG_NUM];
    }

    public class DEV_S
    {
        public DEV_CFG_UNION dEV_CFG_UNION = new DEV_CFG_UNION();
    }
}
