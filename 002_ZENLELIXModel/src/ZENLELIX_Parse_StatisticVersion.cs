/*
 * Describes one statistic version entry as six string settings and a list of
 * ZENLELIX_Parse_StatisticTip entries; ZENLELIX_Parse_Statistic holds a list of these. The
 * properties only store and return their fields, so StatisticTips is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_StatisticVersion
    {

        private string version;
        private string flag;
        private string readby;
        private string convertmethod;
        /// <summary>
        /// These are named Indian4flag and Indian4info, unlike the ENDIAN4 properties on the other
        /// version classes, so code that binds by name must use these spellings.
        /// </summary>
        private string indian4flag;
        private string indian4info;
        private List<ZENLELIX_Parse_StatisticTip> statisticTips;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public string Readby
        {
            get { return readby; }
            set { readby = value; }
        }

        public string Convertmethod
        {
            get { return convertmethod; }
            set { convertmethod = value; }
        }

        public string Indian4flag
        {
            get { return indian4flag; }
            set { indian4flag = value; }
        }

        public string Indian4info
        {
            get { return indian4info; }
            set { indian4info = value; }
        }
        public List<ZENLELIX_Parse_StatisticTip> StatisticTips
        {
            get { return statisticTips; }
            set { statisticTips = value; }
        }
    }
}
