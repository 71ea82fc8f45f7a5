/*
 * Holds three string settings for an XCP data link: a transmit ID, a receive ID and a timeout.
 * Each is exposed through a plain get/set property with no conversion.
 */
namespace DiagnosisFile_XML.XML_Protocol.Link.XML_Link_XCP
{
    public class XCPDataLinkXMLPara
    {
        private string transmid;
        public string transmID
        {
            get { return transmid; }
            set { transmid = value; }

        }
        private string recId;
        public string RECId
        {
            get { return recId; }
            set { recId = value; }

        }
        private string transmTimeout;
        public string TIMEOUT
        {
            get { return transmTimeout; }
            set { transmTimeout = value; }

        }

    }
}
