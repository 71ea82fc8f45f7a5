/*
 * A static counter starting at zero, plus one byte list instance shared by all callers in the
 * process.
 */
using System;
using System.Collections.Generic;

namespace DataLinkParas
{
    public class paras
    {
        public paras()
        {

        }
        public static UInt32 Byteidex = 0;
        public static List<byte> LastReceiveMessage=new List<byte>();
    }
}
