/*
 * Holds one group inside a ZENLELIX_Parse_IOVersion: thirteen string fields and a list of
 * ZENLELIX_Parse_IOitem children. Every property is a direct pass-through to its field. Numbers
 * such as Factor, Offset, Startbit and Endbit therefore arrive as text that the reader must parse,
 * and Items stays null until it is set.
 */
using System;
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_IOGroup
    {

        private string type;

        private string readby;
        private string flag;
        private string name;

        /// <summary>
        /// Factor and Offset are kept as strings with no format rule, so text such as "0.1" is
        /// stored unchanged; whether it parses, and how, is up to the caller.
        /// </summary>
        private string factor;
        private string offset;
        private string startbit;
        private string endbit;
        private string imag;
        private string description;
        /// <summary>
        /// Flag4Read sits beside Flag as an independent value; nothing here links the two or
        /// requires either one to be set.
        /// </summary>
        private string flag4Read;
        private string unit;
        private string subFunc;
        private List<ZENLELIX_Parse_IOitem> items;

        public string Type
        {
            get { return type; }
            set { type = value; }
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

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        public string Offset
        {
            get { return offset; }
            set { offset = value; }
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

        public string Imag
        {
            get { return imag; }
            set { imag = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Flag4Read
        {
            get { return flag4Read; }
            set { flag4Read = value; }
        }

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        public string SubFunc
        {
            get { return subFunc; }
            set { subFunc = value; }
        }

        public List<ZENLELIX_Parse_IOitem> Items
        {
            get { return items; }
            set { items = value; }
        }
    }
}
