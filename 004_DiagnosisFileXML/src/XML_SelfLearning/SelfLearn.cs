/*
 * Plain data classes for one self-learning module's configuration from the diagnosis XML.
 * SelfLearning holds the module's button command strings, its icon, the display and prompt
 * parameter lists, and one stage object for each of Initial, Start, Continue, Stop and Save. Each
 * stage carries CalParameter entries, and the Save stage also carries transfer settings and
 * ReadParameter entries. Every value is kept as the raw attribute or element text, so factors,
 * offsets, lengths and addresses must be converted by whoever reads them. Properties are plain
 * get/set wrappers with no checks, and any list or stage that is never assigned stays null.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_SelfLearning
{
    /// <summary>
    /// One module of a SelfLearningVersion, filled by LoadAnalyseConfig from one child element of a
    /// version element; stages whose command element is absent keep their null default.
    /// </summary>
    public class SelfLearning
    {
        //Module name
        private String module;
        public String Module
        {
            get { return module; }
            set { module = value; }
        }

        /// <summary>
        /// Public field rather than property; stays false unless the Prompt element's Parameters
        /// node has display exactly "true", so "True" or "1" leave it false.
        /// </summary>
        public Boolean controlParaDisplay;

        private String startBtnCmd;
        public String StartBtnCmd
        {
            get { return startBtnCmd; }
            set { startBtnCmd = value; }
        }

        private String continueBtnCmd;
        public String ContinueBtnCmd
        {
            get { return continueBtnCmd; }
            set { continueBtnCmd = value; }
        }

        private String stopBtnCmd;
        public String StopBtnCmd
        {
            get { return stopBtnCmd; }
            set { stopBtnCmd = value; }
        }

        private String saveBtnCmd;
        public String SaveBtnCmd
        {
            get { return saveBtnCmd; }
            set { saveBtnCmd = value; }
        }

        //圖示名稱        
        private String icon;
        public String Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// Taken from the Parameters node of the Prompt element, the same node that carries the
        /// display flag above.
        /// </summary>
        private List<ReadParameter> controlParameters;
        public List<ReadParameter> ControlParameters
        {
            get { return controlParameters; }
            set { controlParameters = value; }
        }

        /// <summary>
        /// Taken from the Parameters node of the Display element; if several Display elements
        /// exist, the last one read replaces the earlier lists.
        /// </summary>
        private List<ReadParameter> displayParameters;
        public List<ReadParameter> DisplayParameters
        {
            get { return displayParameters; }
            set { displayParameters = value; }
        }

        /// <summary>
        /// Messages from the Prompt element's PromptMessage node, in document order.
        /// </summary>
        private List<PromptMsgInfo> promptMessage;
        public List<PromptMsgInfo> PromptMessage
        {
            get { return promptMessage; }
            set { promptMessage = value; }
        }

        /// <summary>
        /// Set only when a BtnCmd element contains an Initial child; a second Initial child
        /// replaces the first.
        /// </summary>
        private InitialSelfLearning initialSelfLearn;
        public InitialSelfLearning InitialSelfLearn
        {
            get { return initialSelfLearn; }
            set { initialSelfLearn = value; }
        }

        private StartSelfLearning startSelfLearn;
        public StartSelfLearning StartSelfLearn
        {
            get { return startSelfLearn; }
            set { startSelfLearn = value; }
        }

        /// <summary>
        /// Backing field for the property named Continue; the XML child that fills it is also named
        /// Continue.
        /// </summary>
        private ContinueSelfLearning continueSelfLearn;
        public ContinueSelfLearning Continue
        {
            get { return continueSelfLearn; }
            set { continueSelfLearn = value; }
        }

        private StopSelfLearning stopSelfLearn;
        public StopSelfLearning StopSelfLearn
        {
            get { return stopSelfLearn; }
            set { stopSelfLearn = value; }
        }

        /// <summary>
        /// Created for a Save command; its two parameter lists are filled only for the EOLFlash
        /// type.
        /// </summary>
        private SaveSelfLearning saveSelfLearn;
        public SaveSelfLearning SaveSelfLearn
        {
            get { return saveSelfLearn; }
            set { saveSelfLearn = value; }
        }
    }

    /// <summary>
    /// Initial, Start, Continue and Stop stages share this shape: a list of CalParameter entries
    /// read from a Parameters child whose Parameter entries store every field as an attribute.
    /// </summary>
    public class InitialSelfLearning
    {
        private List<CalParameter> calParameters;
        public List<CalParameter> CalParameters
        {
            get { return calParameters; }
            set { calParameters = value; }
        }
    }

    public class StartSelfLearning
    {
        private List<CalParameter> calParameters;
        public List<CalParameter> CalParameters
        {
            get { return calParameters; }
            set { calParameters = value; }
        }
    }

    public class ContinueSelfLearning
    {
        private List<CalParameter> calParameters;
        public List<CalParameter> CalParameters
        {
            get { return calParameters; }
            set { calParameters = value; }
        }
    }

    public class StopSelfLearning
    {
        private List<CalParameter> calParameters;
        public List<CalParameter> CalParameters
        {
            get { return calParameters; }
            set { calParameters = value; }
        }
    }

    /// <summary>
    /// Settings for the Save stage, read from attributes of the Save element; addresses and block
    /// sizes stay as text and are not range checked here.
    /// </summary>
    public class SaveSelfLearning
    {
        private String type;
        public String Type
        {
            get { return type; }
            set { type = value; }
        }
        private String startAddress;
        public String StartAddress
        {
            get { return startAddress; }
            set { startAddress = value; }
        }

        private String upLoadBlockSize;
        public String UpLoadBlockSize
        {
            get { return upLoadBlockSize; }
            set { upLoadBlockSize = value; }
        }
        private String downLoadBlockSize;
        public String DownLoadBlockSize
        {
            get { return downLoadBlockSize; }
            set { downLoadBlockSize = value; }
        }
        private String requestLength;
        public String RequestLength
        {
            get { return requestLength; }
            set { requestLength = value; }
        }

        private String ramStartAddress;
        public String RamStartAddress
        {
            get { return ramStartAddress; }
            set { ramStartAddress = value; }
        }

        private String fileSave;
        public String FileSave
        {
            get { return fileSave; }
            set { fileSave = value; }
        }

        /// <summary>
        /// Filled from the ReadParameters child only when Type equals "EOLFlash"; for any other
        /// type this and CalParameters remain null.
        /// </summary>
        private List<ReadParameter> readParameters;
        public List<ReadParameter> ReadParameters
        {
            get { return readParameters; }
            set { readParameters = value; }
        }

        /// <summary>
        /// Filled from the WriteParameters child for EOLFlash saves, where each field is a child
        /// element rather than an attribute.
        /// </summary>
        private List<CalParameter> calParameters;
        public List<CalParameter> CalParameters
        {
            get { return calParameters; }
            set { calParameters = value; }
        }

    }

    /// <summary>
    /// One readable value description, built from child elements name, description, flagType, flag,
    /// dataType, dataLength, lengthType, convertMethod, factor, offset and unit.
    /// </summary>
    public class ReadParameter
    {
        private String name;
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        private String description;
        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        private String flagType;
        public String FlagType
        {
            get { return flagType; }
            set { flagType = value; }
        }

        private String dataType;
        public String DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        private String dataLength;
        public String DataLength
        {
            get { return dataLength; }
            set { dataLength = value; }
        }

        private String lengthType;
        public String LengthType
        {
            get { return lengthType; }
            set { lengthType = value; }
        }

        private String convertMethod;
        public String ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }

        /// <summary>
        /// Factor and offset are kept as strings, so any arithmetic on them needs the caller to
        /// parse them first.
        /// </summary>
        private String factor;
        public String Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        private String offset;
        public String Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        private String unit;
        public String Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        private String flag;
        public String Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        private string parameterMemorySize;
        public string ParameterMemorySize
        {
            get { return parameterMemorySize; }
            set { parameterMemorySize = value; }
        }
    }

    /// <summary>
    /// One calibration value description, filled either from attributes (stage commands) or from
    /// child elements (EOLFlash WriteParameters), with the same eleven names in both cases.
    /// </summary>
    public class CalParameter
    {
        private String name;
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        private String description;
        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        private String flagType;
        public String FlagType
        {
            get { return flagType; }
            set { flagType = value; }
        }

        private String flag;
        public String Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        private String convertType;
        public String ConvertType
        {
            get { return convertType; }
            set { convertType = value; }
        }

        private String dataType;
        public String DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        private String dataLength;
        public String DataLength
        {
            get { return dataLength; }
            set { dataLength = value; }
        }

        private String factor;
        public String Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        private String offset;
        public String Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        /// <summary>
        /// Stored in phyValue but exposed as Value; the loader fills it from the "value" attribute
        /// or element.
        /// </summary>
        private String phyValue;
        public String Value
        {
            get { return phyValue; }
            set { phyValue = value; }
        }

        private String innerValue;
        public String InnerValue
        {
            get { return innerValue; }
            set { innerValue = value; }
        }

        private String lengthType;
        public String LengthType
        {
            get { return lengthType; }
            set { lengthType = value; }
        }

        private String convertMethod;
        public String ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }
    }
}
