/*
 * Holds the values read by Parse_XML_UD_Main.parse_XML_Form as plain get/set properties with no
 * validation: one string per MainForm child element, a list of protocol strings and a key-to-text
 * map of tips. Nothing here reads a file or checks values, so any property can be null or empty.
 * After a successful parse, every string except NumeratorText and DenominatorText is non-null, and
 * Protocols and Tips are non-null.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UD_Main
{
    public class XML_UD_Main
    {
        /// <summary>
        /// Each field backs the property of the same name. parse_XML_Form fills it from the
        /// MainForm child whose element name equals that property name, for example dTCNumText from
        /// DTCNumText and ocText from OCText.
        /// </summary>
        private string alertCaptionText;
        private string name;
        private string version;
        private string iconPath;
        private string toolText;
        private string commuSetText;
        private string helpDocText;
        private string helpText;
        private string connectText;
        private string disConnectText;
        private string overViewText;
        private string diagDataText;
        private string dTCText;
        private string clearDTCText;
        private string freezeFrameText;
        private string oBDTestText;
        private string inforText;
        private string chooseText;
        private string singleReadText;
        private string cycleReadText;
        private string eCUAddressText;
        private string paraNameText;
        private string paraValueText;
        private string unitText;
        private string dTCNumText;
        private string dTCDescriptionText;
        private string dTCDegreeText;
        private string dTCStatusText;
        private string clearResultText;
        private string clearSuccessText;
        private string clearFailText;
        private string commentNameText;
        private string minValueText;
        private string maxValueText;
        private string resultText;
        private string testNameText;
        private string testResultText;
        private string readinessStateText;
        private string groupDescriptionText;
        private string spnDescriptionText;
        private string fmiDescriptionText;
        private string ocText;
        private string testValueText;
        /// <summary>
        /// parse_XML_Form assigns neither numeratorText nor denominatorText, so on a parsed object
        /// both stay null and only a direct set gives them a value.
        /// </summary>
        private string numeratorText;
        private string denominatorText;
        private string componentIDText;
        /// <summary>
        /// Holds the text of each Protocols child in file order; duplicates are kept because this
        /// is a list.
        /// </summary>
        private List<string> protocols;
        /// <summary>
        /// Keys come from the key attribute of each Tips child and values from its text. Because
        /// the parser uses Add, a file with duplicate keys fails instead of overwriting.
        /// </summary>
        private Dictionary<string, string> tips;

        /// <summary>
        /// Like every property below, this is a plain pass-through: null or an empty string is
        /// accepted and read back unchanged.
        /// </summary>
        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// The parser assigns Value without trimming, so whitespace inside the element text in the
        /// file is kept.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Kept as the raw text of the Version element; nothing here parses or compares it.
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Stored exactly as written in the file; no path resolution or existence check happens
        /// here.
        /// </summary>
        public string IconPath
        {
            get { return iconPath; }
            set { iconPath = value; }
        }

        public string ToolText
        {
            get { return toolText; }
            set { toolText = value; }
        }

        public string CommuSetText
        {
            get { return commuSetText; }
            set { commuSetText = value; }
        }

        public string HelpDocText
        {
            get { return helpDocText; }
            set { helpDocText = value; }
        }

        public string HelpText
        {
            get { return helpText; }
            set { helpText = value; }
        }

        public string ConnectText
        {
            get { return connectText; }
            set { connectText = value; }
        }

        public string DisConnectText
        {
            get { return disConnectText; }
            set { disConnectText = value; }
        }

        public string OverViewText
        {
            get { return overViewText; }
            set { overViewText = value; }
        }

        public string DiagDataText
        {
            get { return diagDataText; }
            set { diagDataText = value; }
        }

        public string DTCText
        {
            get { return dTCText; }
            set { dTCText = value; }
        }

        public string ClearDTCText
        {
            get { return clearDTCText; }
            set { clearDTCText = value; }
        }

        public string FreezeFrameText
        {
            get { return freezeFrameText; }
            set { freezeFrameText = value; }
        }

        public string OBDTestText
        {
            get { return oBDTestText; }
            set { oBDTestText = value; }
        }

        public string InforText
        {
            get { return inforText; }
            set { inforText = value; }
        }

        public string ChooseText
        {
            get { return chooseText; }
            set { chooseText = value; }
        }

        public string SingleReadText
        {
            get { return singleReadText; }
            set { singleReadText = value; }
        }

        public string CycleReadText
        {
            get { return cycleReadText; }
            set { cycleReadText = value; }
        }

        public string ECUAddressText
        {
            get { return eCUAddressText; }
            set { eCUAddressText = value; }
        }

        public string ParaNameText
        {
            get { return paraNameText; }
            set { paraNameText = value; }
        }

        public string ParaValueText
        {
            get { return paraValueText; }
            set { paraValueText = value; }
        }

        public string UnitText
        {
            get { return unitText; }
            set { unitText = value; }
        }

        /// <summary>
        /// DTCNumText through ClearFailText are read in this order from MainForm. A parse that
        /// fails partway leaves the later ones null on the object handed back.
        /// </summary>
        public string DTCNumText
        {
            get { return dTCNumText; }
            set { dTCNumText = value; }
        }

        public string DTCDescriptionText
        {
            get { return dTCDescriptionText; }
            set { dTCDescriptionText = value; }
        }

        public string DTCDegreeText
        {
            get { return dTCDegreeText; }
            set { dTCDegreeText = value; }
        }

        public string DTCStatusText
        {
            get { return dTCStatusText; }
            set { dTCStatusText = value; }
        }

        public string ClearResultText
        {
            get { return clearResultText; }
            set { clearResultText = value; }
        }

        public string ClearSuccessText
        {
            get { return clearSuccessText; }
            set { clearSuccessText = value; }
        }

        public string ClearFailText
        {
            get { return clearFailText; }
            set { clearFailText = value; }
        }

        public string CommentNameText
        {
            get { return commentNameText; }
            set { commentNameText = value; }
        }

        public string MinValueText
        {
            get { return minValueText; }
            set { minValueText = value; }
        }

        public string MaxValueText
        {
            get { return maxValueText; }
            set { maxValueText = value; }
        }

        public string ResultText
        {
            get { return resultText; }
            set { resultText = value; }
        }

        public string TestNameText
        {
            get { return testNameText; }
            set { testNameText = value; }
        }

        public string TestResultText
        {
            get { return testResultText; }
            set { testResultText = value; }
        }

        public string ReadinessStateText
        {
            get { return readinessStateText; }
            set { readinessStateText = value; }
        }

        public string GroupDescriptionText
        {
            get { return groupDescriptionText; }
            set { groupDescriptionText = value; }
        }

        /// <summary>
        /// The backing fields use lower-case spn and fmi, but the parser looks up the elements by
        /// the upper-case names that match these property names.
        /// </summary>
        public string SPNDescriptionText
        {
            get { return spnDescriptionText; }
            set { spnDescriptionText = value; }
        }

        public string FMIDescriptionText
        {
            get { return fmiDescriptionText; }
            set { fmiDescriptionText = value; }
        }

        public string OCText
        {
            get { return ocText; }
            set { ocText = value; }
        }

        public string TestValueText
        {
            get { return testValueText; }
            set { testValueText = value; }
        }

        public string NumeratorText
        {
            get { return numeratorText; }
            set { numeratorText = value; }
        }

        public string DenominatorText
        {
            get { return denominatorText; }
            set { denominatorText = value; }
        }

        /// <summary>
        /// ComponentIDText is the last string the parser reads. On a parsed object, a non-null
        /// value here means every earlier required MainForm text element was present, though
        /// Protocols or Tips may still have failed.
        /// </summary>
        public string ComponentIDText
        {
            get { return componentIDText; }
            set { componentIDText = value; }
        }

        /// <summary>
        /// Replaced with a new list by each parse. The setter stores the given reference, so later
        /// changes to that list are seen through this property.
        /// </summary>
        public List<string> Protocols
        {
            get { return protocols; }
            set { protocols = value; }
        }

        /// <summary>
        /// Created by the parser with the default comparer, so lookups are ordinal and
        /// case-sensitive, and the indexer throws KeyNotFoundException for an absent key.
        /// </summary>
        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }

    }
}
