// Stand-in for the ISO 15765-2 data-link plug-ins that the installation supplies and DataLinkFactory loads by fixed name:
// StandardISO15765DataLink.dll, StandardISO15765DataLinkY.dll and StandardISO15765DataLinkLayer.dll. This one assembly is
// copied to all three names (the tests do so) and holds the three types they are asked for. No bus is behind it: it holds the
// configuration and the last message it is given, gives that message back when asked to receive, and answers 0.
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.DataLink;

namespace StandardISO15765DataLink
{
    public class StandardISO15765DataLink : ILink_15765_2
    {
        public string ConfigPath { get; private set; }
        public IAdapter_DiagTalent Adapter { get; private set; }
        public List<byte> CanID { get; private set; }
        public List<byte> Data { get; private set; }

        public int Link15765_2SetConfig(string path, IAdapter_DiagTalent adapter) { ConfigPath = path; Adapter = adapter; return 0; }
        public int Link15765_2TransmitCANMsg(List<byte> data) { Data = data; return 0; }
        public int Link15765_2TransmitCANMsg(List<byte> canID, List<byte> data) { CanID = canID; Data = data; return 0; }
        public int Link15765_2ReceiveCANMsg(out List<byte> data) { data = Data ?? new List<byte>(); return 0; }
    }
}

namespace StandardISO15765DataLinkY
{
    public class StandardISO15765DataLinkY : StandardISO15765DataLink.StandardISO15765DataLink
    {
    }
}

namespace StandardISO15765DataLinkLayer
{
    public class StandardISO15765DataLinkLayer : StandardISO15765DataLink.StandardISO15765DataLink
    {
    }
}
