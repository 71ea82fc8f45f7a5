/*
 * Holds one version element of the self-learning configuration: the version-wide attributes as
 * strings plus the list of SelfLearning modules found under it. LoadAnalyseConfig creates the
 * module list before reading attributes and adds modules to it in document order. The class has no
 * logic of its own; each property wraps its field, so a property the loader never assigns stays
 * null.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_SelfLearning
{
    public class SelfLearningVersion
    {
        /// <summary>
        /// Created empty for each version before its modules are parsed, so it is never null after
        /// a completed load, even for a version with no children.
        /// </summary>
        private List<SelfLearning> selfLearnings;


        public List<SelfLearning> SelfLearnings
        {
            get { return selfLearnings; }
            set { selfLearnings = value; }
        }


        private String version;
        public String Version
        {
            get { return version; }
            set { version = value; }
        }

        private String length;
        /// <summary>
        /// Read from the Length attribute and kept as text; callers must parse it into a number
        /// themselves.
        /// </summary>
        public string Length
        {
            get { return length; }
            set { length = value; }
        }
        private String datatype;
        public string DataType
        {
            get { return datatype; }
            set { datatype = value; }
        }
        private String calibrationtype ;
        public string Calibrationtype
        {
            get { return calibrationtype; }
            set { calibrationtype = value; }
        }
        private String uploadpath;
        public string Uploadpath
        {
            get { return uploadpath; }
            set { uploadpath = value; }
        }

        private String ecutype;
        public string ECUType
        {
            get { return ecutype; }
            set { ecutype = value; }
        }
        private String addressoffset;
        public string Addressoffset
        {
            get { return addressoffset; }
            set { addressoffset = value; }
        }

        private string flag;
        /// <summary>
        /// FLAG and FLAGType come from the attributes "FLAG" and "flagType", which differ in case.
        /// </summary>
        public string FLAG
        {
            get { return flag; }
            set { flag = value; }
        }

        private string flagType;
        public string FLAGType
        {
            get { return flagType; }
            set { flagType = value; }
        }

        private string convertMethod;
        public string ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }

        private string endian;
        public string ENDIAN
        {
            get { return endian; }
            set { endian = value; }
        }

        private string endianFlag;
        /// <summary>
        /// Filled from the attribute named ENDIAN4FLAG, not ENDIANFlag.
        /// </summary>
        public string ENDIANFlag
        {
            get { return endianFlag; }
            set { endianFlag = value; }
        }

        private String a2lpath;
        /// <summary>
        /// A2LPath and EOLPath are stored exactly as written in the attributes; nothing here
        /// resolves them or checks that they exist.
        /// </summary>
        public string A2LPath
        {
            get { return a2lpath; }
            set { a2lpath = value; }
        }

        private String eolpath;
        public string EOLPath
        {
            get { return eolpath; }
            set { eolpath = value; }
        }

        private string displayStyle;
        public string DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; }
        }

        private string addOffsetLength;
        public string AddOffsetLength
        {
            get { return addOffsetLength; }
            set { addOffsetLength = value; }
        }

        private string sequence;
        public string Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }
    }
}
