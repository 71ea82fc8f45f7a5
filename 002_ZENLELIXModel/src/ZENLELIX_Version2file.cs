/*
 * Holds a File_ID and a Version_ID as longs, plus a File_ids list. The single ids default to 0 and
 * the list to null, and nothing here keeps File_ID and File_ids in step.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model
{
    public class ZENLELIX_Version2file
    {
        private long file_ID;
        private long version_ID;

        public long File_ID
        {
            get { return file_ID; }
            set { file_ID = value; }
        }

        public long Version_ID
        {
            get { return version_ID; }
            set { version_ID = value; }
        }
        private List<long> file_ids;
        public List<long> File_ids
        {
            get { return file_ids; }
            set { file_ids = value; }
        }
    }
}
