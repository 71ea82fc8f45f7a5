/*
 * Process-wide static flags and a string shared by all callers; DataLinkFactory reads the mode
 * flags to choose which data-link assembly to load.
 */
using System;

namespace AdapterStatus

{
    public class AdapterStatus
    {
        public AdapterStatus()
        {

        }
        public static Boolean waitstatus = true;
        public static string connectsub = "";
        public static bool mode_15765 = false;
        public static bool mode_1939 = false;
        public static bool mode_15765_y = false;

         
    }
}
