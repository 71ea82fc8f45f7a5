/*
 * Holds the DATAFLOW list that the parser fills and the setter reads by index.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.DataFlow
{
    public class XML_EngineDataFlowDemo
    {
        public List<DATAFLOW> DataFlow { get => dataFlow; set => dataFlow = value; }
        private List<DATAFLOW> dataFlow = new List<DATAFLOW>();
    }
}
