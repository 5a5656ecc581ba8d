/*
 * Holds OraTnsNamesInfo entries behind the non-generic ICollection interface. Add appends entries,
 * RemoveAt drops one by position, and GetEnumerator reads them back through the ArrayList
 * enumerator in insertion order.
 */
using System;
using System.Collections;

namespace Raltatix.Web.Database
{
	public class TnsNamesColl : System.Collections.ICollection
	{
        /// <summary>
        /// Backing list, created in the constructor, that keeps entries in the order Add appends
        /// them.
        /// </summary>
        private ArrayList _arrtns;

        public void Add(OraTnsNamesInfo tnsinfo)
        {
            _arrtns.Add(tnsinfo);
        }

        public void RemoveAt(int index)
        {
            // Entries after index shift down by one; an index outside 0 to Count-1 makes ArrayList
            // throw.
            this._arrtns.RemoveAt(index);
        }

        #region ICollection 成员

        public void CopyTo(Array array, int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Count
        {
            get 
            {
                return _arrtns.Count;
            }
        }

        public bool IsSynchronized
        {
            get 
            { 
                throw new Exception("The method or operation is not implemented."); 
            }
        }

        public object SyncRoot
        {
            get 
            { 
                throw new Exception("The method or operation is not implemented."); 
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this._arrtns.GetEnumerator();
        }

        #endregion
        public TnsNamesColl()
        {
            this._arrtns = new ArrayList();
        }

    }
}
