/*
 * Holds one item of an IO group as six string properties that store and return their fields
 * unchanged; ZENLELIX_Parse_IOGroup.Items lists these items.
 */
using System;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_IOitem
    {

        private string type;

        private string name;
        /// <summary>
        /// The Value setter assigns this.value because the implicit parameter has the same name; a
        /// plain value = value would assign the parameter to itself and leave the field unchanged.
        /// </summary>
        private string value;
        private string time;
        private string transmitnumber;
        private string length;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Time
        {
            get { return time; }
            set { time = value; }
        }

        public string Transmitnumber
        {
            get { return transmitnumber; }
            set { transmitnumber = value; }
        }

        public string Length
        {
            get { return length; }
            set { length = value; }
        }
    }
}
