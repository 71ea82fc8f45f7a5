/*
 * Holds one fault data flow entry: an id, a name, upper and lower limits, a unit, a description
 * and a remark, all kept as given by plain properties.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultdataflow
    {
        #region Variables
        private long _faultdataflow_id;
        private string _faultdataflow_name;
        /// <summary>
        /// The limits are strings, not numbers, so the class neither parses them nor checks that
        /// the lower limit is below the upper one. Compared as text, "100" comes before "20", so
        /// callers must parse the limits before comparing them.
        /// </summary>
        private string _faultdataflow_upperlimit;
        private string _faultdataflow_lowerlimit;
        /// <summary>
        /// The unit is separate text, so the limits and the unit are stored apart and are only put
        /// together by whoever reads them.
        /// </summary>
        private string _faultdataflow_unit;
        private string _faultdataflow_description;
        private string _faultdataflow_remark;
        #endregion

        #region Functions
        public CSIfaultdataflow()
        {
        }//new


        public long FaultDataFlow_id
        {
            get { return _faultdataflow_id; }
            set { _faultdataflow_id = value; }
        }//FaultDataFlow_id

        public string FaultDataFlow_name
        {
            get { return _faultdataflow_name; }
            set { _faultdataflow_name = value; }
        }//FaultDataFlow_name

        public string FaultDataFlow_upperLimit
        {
            get { return _faultdataflow_upperlimit; }
            set { _faultdataflow_upperlimit = value; }
        }//FaultDataFlow_upperLimit

        public string FaultDataFlow_lowerLimit
        {
            get { return _faultdataflow_lowerlimit; }
            set { _faultdataflow_lowerlimit = value; }
        }//FaultDataFlow_lowerLimit

        public string FaultDataFlow_unit
        {
            get { return _faultdataflow_unit; }
            set { _faultdataflow_unit = value; }
        }//FaultDataFlow_unit

        public string FaultDataFlow_description
        {
            get { return _faultdataflow_description; }
            set { _faultdataflow_description = value; }
        }//FaultDataFlow_description

        public string FaultDataFlow_remark
        {
            get { return _faultdataflow_remark; }
            set { _faultdataflow_remark = value; }
        }//FaultDataFlow_remark
        #endregion
    }
}
