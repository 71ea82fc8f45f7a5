/*
 * Describes one statistic entry of a ZENLELIX_Parse_StatisticVersion. It has sixteen string fields
 * covering reading, the bit range, map size, unit and a compute method with six Facter_ values,
 * plus a ShowTips list of ZENLELIX_ParseStatisticShow rows. Each property is a bare get/set over
 * its field, so numeric values stay text for callers to parse, and nothing checks that ShowTips
 * has been set.
 */
using System;
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_StatisticTip
    {

        private string readby;
        private string type;
        private string flag;
        private string name;
        private string variname;
        /// <summary>
        /// Startbit, Endbit and Mapsize are unparsed strings, and no rule here ties them to each
        /// other, so any range check belongs to the code that reads them.
        /// </summary>
        private string startbit;
        private string endbit;
        private string mapsize;
        private string unit;
        /// <summary>
        /// Computemethod is stored next to Facter_a through Facter_f but holds no logic; this class
        /// only carries the factors and never applies them.
        /// </summary>
        private string computemethod;
        private string facter_a;
        private string facter_b;
        private string facter_c;
        private string facter_d;
        private string facter_e;
        private string facter_f;
        /// <summary>
        /// ShowTips is null on a new instance, and the setter replaces the whole list rather than
        /// merging into it.
        /// </summary>
        private List<ZENLELIX_ParseStatisticShow> showTips;

        public string Readby
        {
            get { return readby; }
            set { readby = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Variname
        {
            get { return variname; }
            set { variname = value; }
        }

        public string Startbit
        {
            get { return startbit; }
            set { startbit = value; }
        }

        public string Endbit
        {
            get { return endbit; }
            set { endbit = value; }
        }

        public string Mapsize
        {
            get { return mapsize; }
            set { mapsize = value; }
        }

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        public string Computemethod
        {
            get { return computemethod; }
            set { computemethod = value; }
        }

        public string Facter_a
        {
            get { return facter_a; }
            set { facter_a = value; }
        }

        public string Facter_b
        {
            get { return facter_b; }
            set { facter_b = value; }
        }

        public string Facter_c
        {
            get { return facter_c; }
            set { facter_c = value; }
        }

        public string Facter_d
        {
            get { return facter_d; }
            set { facter_d = value; }
        }

        public string Facter_e
        {
            get { return facter_e; }
            set { facter_e = value; }
        }

        public string Facter_f
        {
            get { return facter_f; }
            set { facter_f = value; }
        }
        public List<ZENLELIX_ParseStatisticShow> ShowTips
        {
            get { return showTips; }
            set { showTips = value; }
        }
    }
}
