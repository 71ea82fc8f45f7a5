/*
 * Holds one J1939 BAM transfer: its PGN, source address, priority, announced byte and packet
 * totals, received count and payload; data stays null until assigned.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_Protocol.Link.XML_Link_J1939
    {
        public class J1939DataLinkBAMFrame
            {
                public uint PGN;

                public byte SA;

                public byte Priority;

                public int TotalByteLength;

                public int TotalPackageNumber;

                public int PackNumReceived;

                public List<byte> data;
            }
    }
