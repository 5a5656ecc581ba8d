/*
 * Bundles a key, a param string, a usedefault flag, a size and an extra string into one object
 * whose values are read back through same-named accessor methods, with Clone giving a copy.
 */
using System;

namespace nsoftware.core
{
    internal class ipw80aw : ICloneable
    {
        /// <summary>
        /// These fields are protected internal, so subclasses or code in the same assembly can
        /// change them after construction.
        /// </summary>
        protected internal string mKey;
        protected internal string mParam;
        protected internal bool mUseDefault;
        protected internal long mSize;
        protected internal string mExtra;

        public ipw80aw(string key, string param, bool usedefault, long size, string extra) {
            mKey = key;
            mParam = param;
            mUseDefault = usedefault;
            mSize = size;
            mExtra = extra;
        }

        public ipw80aw() {
            mKey = "";
            mParam = "";
            mUseDefault = false;
            mSize = 0;
            mExtra = "";
        }

        public string key() {
            return mKey;
        }
        
        public string param() {
            return mParam;
        }
        
        public bool usedefault() {
            return mUseDefault;
        }

        public long size() {
            return mSize;
        }
        
        public string extra() {
            return mExtra;
        }
       
        /// <summary>
        /// MemberwiseClone copies each field value; since strings are immutable, later reassigning
        /// a field on either object leaves the other unchanged.
        /// </summary>
        public Object Clone() { 
            return this.MemberwiseClone();
        }
    }
}
