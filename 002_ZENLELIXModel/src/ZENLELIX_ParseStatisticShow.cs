/*
 * Carries one display row as thirteen string properties, each a plain pass-through to its private
 * field with no parsing or checks. Bit positions and the Facter_a to Facter_f values are held as
 * text, so numeric conversion and the handling of null or malformed values fall to the code that
 * reads them. ZENLELIX_Parse_StatisticTip keeps lists of these rows in ShowTips.
 */
using System;

namespace ZENLELIX.Model
{
    public class ZENLELIX_ParseStatisticShow
    {
        public ZENLELIX_ParseStatisticShow()
        { }
        #region Model
        private string varaibleName;
        private string fLAG_Explain;
        private string paraType;
        /// <summary>
        /// Startbit and Endbit are stored as unparsed strings and nothing ties them together, so an
        /// end before the start, or a non-numeric value, is kept exactly as given.
        /// </summary>
        private string startbit;
        private string endbit;
        private string computeMethod_Explain;
        /// <summary>
        /// The six Facter_ fields mirror those on ZENLELIX_Parse_StatisticTip; each is copied or
        /// read separately, since this class has no link back to that one.
        /// </summary>
        private string facter_a;
        private string facter_b;
        private string facter_c;
        private string facter_d;
        private string facter_e;
        private string facter_f;
        private string type;
        public string VaraibleName
        {
            set { varaibleName = value; }
            get { return varaibleName; }
        }
        public string FLAG_Explain
        {
            set { fLAG_Explain = value; }
            get { return fLAG_Explain; }
        }
        public string ParaType
        {
            set { paraType = value; }
            get { return paraType; }
        }
        public string Startbit
        {
            set { startbit = value; }
            get { return startbit; }
        }
        public string Endbit
        {
            set { endbit = value; }
            get { return endbit; }
        }
        public string ComputeMethod_Explain
        {
            set { computeMethod_Explain = value; }
            get { return computeMethod_Explain; }
        }
        public string Facter_a
        {
            set { facter_a = value; }
            get { return facter_a; }
        }
        public string Facter_b
        {
            set { facter_b = value; }
            get { return facter_b; }
        }
        public string Facter_c
        {
            set { facter_c = value; }
            get { return facter_c; }
        }
        public string Facter_d
        {
            set { facter_d = value; }
            get { return facter_d; }
        }
        public string Facter_e
        {
            set { facter_e = value; }
            get { return facter_e; }
        }
        public string Facter_f
        {
            set { facter_f = value; }
            get { return facter_f; }
        }
        public string Type
        {
            set { type = value; }
            get { return type; }
        }
        #endregion Model

    }
}
