/*
 * Holds a J1939 transport transfer with acknowledgement handling: besides the PGN, source address,
 * priority and totals, it keeps the final acknowledgement bytes and counters for packets per CTS.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_Protocol.Link.XML_Link_J1939
    {
        public class J1939DataLinkProtocolBAMFrame
            {
                public uint PGN;

                public byte SA;

                public byte Priority;

                public int TotalByteLength;

                public int TotalPackageNumber;

                public int PerPackNumReceived;  // 每次收到的帧数

                public List<byte> EndofMsgAckData; // 最终一帧ACK数据

                /// <summary>
                /// This list and EndofMsgAckData have no initializer, so they stay null until a
                /// caller assigns them.
                /// </summary>
                public List<byte> data;

                /// <summary>
                /// These three counters start at zero.
                /// </summary>
                public int PerCTSMaxPackage = 0;
                public int RealPerTransPackageNumber = 0;
                public int LeftPackageNumber = 0;
            }
    }
