/*
 * Describes one information version entry as six string settings and a list of ZENLELIX_Dis_Infor
 * records; ZENLELIX_Parse_Infor collects these entries. The properties are plain pass-throughs
 * with no defaults, so Infors is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_InforVersion
    {
        private string version;
        private string fLAG;
        private string readby;
        /// <summary>
        /// The property is spelled ConverMethod here, while ZENLELIX_Parse_DTCVersion and
        /// ZENLELIX_Parse_IOVersion use ConvertMethod. Code that maps values by property name must
        /// use this exact spelling.
        /// </summary>
        private string converMethod;
        private string eNDIAN4FLAG;
        private string eNDIAN4INFO;
        private List<ZENLELIX_Dis_Infor> infors;
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string FLAG
        {
            get { return fLAG; }
            set { fLAG = value; }
        }

        public string Readby
        {
            get { return readby; }
            set { readby = value; }
        }

        public string ConverMethod
        {
            get { return converMethod; }
            set { converMethod = value; }
        }

        public string ENDIAN4FLAG
        {
            get { return eNDIAN4FLAG; }
            set { eNDIAN4FLAG = value; }
        }

        public string ENDIAN4INFO
        {
            get { return eNDIAN4INFO; }
            set { eNDIAN4INFO = value; }
        }

        public List<ZENLELIX_Dis_Infor> Infors
        {
            get { return infors; }
            set { infors = value; }
        }
    }
}
