using System;
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.CommonOperation
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public class Phase
    {
        /// <summary>
        /// Turns hex text such as "22F1" into its bytes, two digits a byte: 0x22, 0xF1.
        /// </summary>
        public static List<byte> String2ByteList(string hex)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < hex.Length; i += 2)
            {
                bytes.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return bytes;
        }
    }
}
