/*
 * Holds one trigger entry read by ParseTriggers: its name, launch path, the path to its own
 * configuration file, and its input and output parameter paths. All values are strings kept as
 * given. The parser sets Intput and Output to an empty string when their elements are absent.
 */
using System;

namespace DiagnosisFile_XML.XML_Trigger
{
    public class Trigger
    {
        //触发器名称
        private String name;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        //触发器启动路径
        private String path;

        public String Path
        {
            get { return path; }
            set { path = value; }
        }
        //触发器参数路径
        private String trigger_config_path;

        public String Trigger_config_path
        {
            get { return trigger_config_path; }
            set { trigger_config_path = value; }
        }
        //触发器输入参数路径
        private String intput;

        public String Intput
        {
            get { return intput; }
            set { intput = value; }
        }
        //触发器输出参数路径
        private String output;

        public String Output
        {
            get { return output; }
            set { output = value; }
        }

    }
}
