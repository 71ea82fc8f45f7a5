namespace ZENLELIX.Model
{
    /// <summary>
    /// 计算系数
    /// </summary>
    public class ZENLELIX_Parse_MonitorFactor
    {
        /// <summary>
        /// 计算参数1
        /// </summary>
        private string _COMPU_PARAMS_a;
        /// <summary>
        /// 计算参数2
        /// </summary>
        private string _COMPU_PARAMS_b;
        /// <summary>
        /// 计算参数3
        /// </summary>
        private string _COMPU_PARAMS_c;
        /// <summary>
        /// 计算参数4
        /// </summary>
        private string _COMPU_PARAMS_d;
        /// <summary>
        /// 计算参数5
        /// </summary>
        private string _COMPU_PARAMS_e;
        /// <summary>
        /// 计算参数6
        /// </summary>
        private string _COMPU_PARAMS_f;

        /// <summary>
        /// 计算参数1
        /// </summary>
        public string COMPU_PARAMS_a
        {
            // One set of six calculation parameters. ZENLELIX_Parse_MonitorGroup keeps a list of
            // these in COMPU_PARAMS as well as its own a to f fields.
            get
            {
                return _COMPU_PARAMS_a;
            }

            // Each parameter is a string that starts null, and setting one never touches the
            // others. Which of the six a formula uses is not fixed here, so unused ones may stay
            // null.
            set
            {
                _COMPU_PARAMS_a = value;
            }
        }
        /// <summary>
        /// 计算参数2
        /// </summary>
        public string COMPU_PARAMS_b
        {
            get
            {
                return _COMPU_PARAMS_b;
            }

            set
            {
                _COMPU_PARAMS_b = value;
            }
        }
        /// <summary>
        /// 计算参数3
        /// </summary>
        public string COMPU_PARAMS_c
        {
            get
            {
                return _COMPU_PARAMS_c;
            }

            set
            {
                _COMPU_PARAMS_c = value;
            }
        }
        /// <summary>
        /// 计算参数4
        /// </summary>
        public string COMPU_PARAMS_d
        {
            get
            {
                return _COMPU_PARAMS_d;
            }

            set
            {
                _COMPU_PARAMS_d = value;
            }
        }
        /// <summary>
        /// 计算参数5
        /// </summary>
        public string COMPU_PARAMS_e
        {
            get
            {
                return _COMPU_PARAMS_e;
            }

            set
            {
                _COMPU_PARAMS_e = value;
            }
        }
        /// <summary>
        /// 计算参数6
        /// </summary>
        public string COMPU_PARAMS_f
        {
            get
            {
                return _COMPU_PARAMS_f;
            }

            set
            {
                _COMPU_PARAMS_f = value;
            }
        }
    }
}
