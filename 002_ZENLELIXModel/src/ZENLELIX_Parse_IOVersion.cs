/*
 * Describes one IO version entry as six string settings and the list of ZENLELIX_Parse_IOGroup
 * groups it owns; ZENLELIX_Parse_IO collects these entries. No constructor fills anything, so
 * IOGroups is null on a new instance and callers must create the list before adding groups.
 */
using System;
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_IOVersion
    {

        private string version;
        private string readby;
        private string flag;
        private string convertMethod;
        /// <summary>
        /// The two ENDIAN fields are independent strings, and no allowed values are enforced.
        /// </summary>
        private string eNDIAN4FLAG;
        private string eNDIAN4IOCONTR;
        private List<ZENLELIX_Parse_IOGroup> iOGroups;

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

        public string ENDIAN4IOCONTR
        {
            get { return eNDIAN4IOCONTR; }
            set { eNDIAN4IOCONTR = value; }
        }

        public List<ZENLELIX_Parse_IOGroup> IOGroups
        {
            get { return iOGroups; }
            set { iOGroups = value; }
        }
    }
}
