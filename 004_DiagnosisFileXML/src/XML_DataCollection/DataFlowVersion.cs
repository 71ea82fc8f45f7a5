/*
 * Plain data holder for one data-flow version: eight string settings kept as raw text and a list
 * of Calibration_Parameter entries. It has no logic or validation. Unlike most of the other
 * holders, its Dataflows list has no initializer and stays null until a caller assigns one.
 */
using DiagEncrypt;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_DataCollection
{
    public class DataFlowVersion
    {
        private string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        private string readby;

        public string Readby
        {
            get { return readby; }
            set { readby = value; }
        }
        private string flag;

        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }
        private string convertMethod;

        public string ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }
        private string endian4flag;

        public string Endian4flag
        {
            get { return endian4flag; }
            set { endian4flag = value; }
        }
        private string addEX;

        public string AddEX
        {
            get { return addEX; }
            set { addEX = value; }
        }
        private string endian4dataflow;

        public string Endian4dataflow
        {
            get { return endian4dataflow; }
            set { endian4dataflow = value; }
        }
        private string a2lpath;

        public string A2lpath
        {
            get { return a2lpath; }
            set { a2lpath = value; }
        }
        /// <summary>
        /// Null until set; callers must assign a list before adding to Dataflows.
        /// </summary>
        private List<Calibration_Parameter> dataflows;

        public List<Calibration_Parameter> Dataflows
        {
            get { return dataflows; }
            set { dataflows = value; }
        }
    }

}
