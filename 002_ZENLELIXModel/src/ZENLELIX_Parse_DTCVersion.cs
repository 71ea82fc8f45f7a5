/*
 * Describes one DTC version entry as eight string settings and two lists, one of
 * ZENLELIX_Dis_FreezeFrame and one of ZENLELIX_Dis_DTC. ZENLELIX_Parse_DTC holds a list of these
 * entries. Each property only stores and returns its field, so both lists are null until a caller
 * assigns them, and code that iterates them must check for that first.
 */
using System;
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_DTCVersion
    {
      
        private string version;
        private string readby;
        private string flag;
        private string freezeReadby;
        private string flagType;
        private string convertMethod;
        /// <summary>
        /// ENDIAN4FLAG and ENDIAN4DTC are separate fields, so the flag and the DTC entries can
        /// carry different settings. Both are free text, and no set of allowed values is enforced
        /// here.
        /// </summary>
        private string eNDIAN4FLAG;
        private string eNDIAN4DTC;
        private List<ZENLELIX_Dis_FreezeFrame> freezeFrames;
        private List<ZENLELIX_Dis_DTC> dTCS;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Readby
        {
            get { return readby; }
            set { readby = value; }
        }

        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public string FreezeReadby
        {
            get { return freezeReadby; }
            set { freezeReadby = value; }
        }

        public string FlagType
        {
            get { return flagType; }
            set { flagType = value; }
        }

        public string ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }

        public string ENDIAN4FLAG
        {
            get { return eNDIAN4FLAG; }
            set { eNDIAN4FLAG = value; }
        }

        public string ENDIAN4DTC
        {
            get { return eNDIAN4DTC; }
            set { eNDIAN4DTC = value; }
        }

        public List<ZENLELIX_Dis_FreezeFrame> FreezeFrames
        {
            get { return freezeFrames; }
            set { freezeFrames = value; }
        }
        public List<ZENLELIX_Dis_DTC> DTCS
        {
            get { return dTCS; }
            set { dTCS = value; }
        }
    }
}
