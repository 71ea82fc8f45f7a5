/*
 * Holds the J1939 link settings filled by XML_Link_J1939.GetJ1939DataLinkXMLParas; the first four
 * fields come from hex text and the last three from decimal text.
 */
namespace DiagnosisFile_XML.XML_Protocol.Link.XML_Link_J1939
    {
        public class J1939DataLinkXMLPara
            {
                public byte ECUID;

                public byte SA;

                public byte PS;

                public byte DTPSofBAM;

                public int TimeOut;

                public byte transProtocalPrio;

                public byte perCTSMaxPackage;
            }
    }
