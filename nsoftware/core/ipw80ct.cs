/*
 * Holds six strings (value, name, host, version, blocklist URL and description) in private fields
 * that only the constructors assign, so an instance does not change after construction; accessors
 * read them and Clone copies them.
 */
using System;

namespace nsoftware.core
{
    internal class ipw80ct : ICloneable
    {
        private string mValue;
        private string mName;
        private string mHost;
        private string mVersion;
        private string mBlocklistUrl;
        private string mDescription;

        /// <summary>
        /// Callers must pass arguments in parameter order (value, name, host, version,
        /// blocklisturl, description), which differs from the order of the assignments below.
        /// </summary>
        public ipw80ct(string value, string name, string host, string version, string blocklisturl, string description) {
            mHost = host;
            mVersion = version;
            mBlocklistUrl = blocklisturl;
            mName = name;
            mDescription = description;
            mValue = value;
        }

        /// <summary>
        /// Every field starts as an empty string rather than null.
        /// </summary>
        public ipw80ct() {
            mHost = "";
            mVersion = "";
            mBlocklistUrl = "";
            mName = "";
            mDescription = "";
            mValue = "";
        }

        public string value() {
            return mValue;
        }

        public string host() {
            return mHost;
        }
        
        public string version() {
            return mVersion;
        }
        
        public string blocklisturl() {
            return mBlocklistUrl;
        }

        public string description() {
            return mDescription;
        }

        public string name() {
            return mName;
        }
        
        public Object Clone() { 
            return this.MemberwiseClone();
        }
    }
}
