using System;

namespace ActivityStoreLoading
{
    /// <summary>
    /// One plug-in offered by the activity store, as its JSON list names it.
    /// </summary>
    public class ActivityStore
    {
        public string name;
        public string description;
        public string author;
        public string website;
        /// <summary>
        /// Full name of the step type the plug-in adds.
        /// </summary>
        public string fullname;
        /// <summary>
        /// Address of the plug-in's zip.
        /// </summary>
        public string downurl;
        public long size;
        public DateTime uptime;
    }
}
