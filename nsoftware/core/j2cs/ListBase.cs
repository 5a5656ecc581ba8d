/*
 * An ArrayList whose indexer and Insert route through the virtual SetAt and InsertAt, so a
 * subclass that overrides those sees changes made through the standard ArrayList calls; it also
 * adds Java-style helpers such as Size, Peek and IsEmpty.
 */
using System;
using System.Text;
using System.Collections;

namespace nsoftware.core.j2cs {
	/// <summary>
	/// <p>The ListBase class is the base class for all internal collection classes.
	/// It provides ArrayList compatible methods.</p>
	/// </summary>
	internal class ListBase : ArrayList, ICloneable
	{
		#region "constructors"

		#region "add_Class_constructors"
		public ListBase()
		{
		}
		#endregion

		#endregion

		#region "size"
		internal int Size() {
			return Count;
		}
		#endregion

		#region "get/set"

		#region "add_Class_getm"
		public override object this[int index] {
			get { return GetAt(index); }
			set { SetAt(value, index); }
		}
		#endregion
		
		#region "add_Class_trimmethods"
        //Remove index positions from end up to but not including index parameter
        internal void SetSize(int index)
        {
            // Truncates or pads the list to exactly index items: with Count 5, SetSize(2) removes
            // 3 items and SetSize(7) adds 2 nulls through Add.
            if (index < Count)
            {
                RemoveRange(index, Count-index);
            }
            else
            {
                while (index > Count)
                {
                    Add(null);
                }
            }
        }

		#endregion

		#endregion

		#region "insert"

		#region "add_Class_insertm"
		internal virtual void InsertAt(object value, int index)
		{
			base.Insert(index, value);
		}

		public override void Insert(int index, object value)
		{
			InsertAt(value, index);
		}

		internal virtual void Append(object value)
		{
			Add(value);
		}
		#endregion

		#endregion

		internal virtual void SetAt(object value, int index)
		{
			base[index] = value;
		}

		#region "stack"

		// peek
		internal object Peek() {
			// An empty list throws a plain Exception rather than an index error; otherwise the
			// last item is returned through the indexer, and so through GetAt.
			if (Count == 0) { throw new Exception(); }
			return this[Count-1];
		}

		#endregion
		
		#region "isEmpty"

		internal bool IsEmpty() {
			return (Count == 0);
		}

		#endregion

		#region "by position"

		#region "add_Class_getmbypos"
		internal object GetAt(int index)
		{
			return base[index];
		}

		internal object ElementAt(int index)
		{
			return this[index];
		}
		#endregion
		
		#region "add_Class_removem"
		internal virtual bool RemoveItem(object value)
		{
			int i = IndexOf(value);
			// Removes the first equal item through RemoveAt rather than RemoveItemAt, so a
			// subclass's RemoveItemAt override is not also run; the result tells whether anything
			// was found.
			if (i != -1) RemoveAt(IndexOf(value));
			return (i != -1);
		}
		#endregion
		
		#region "add_Class_removembypos"
		internal virtual void RemoveItemAt(int index)
		{
			RemoveAt(index);
		}

		#endregion

		#endregion

		#region "toString()"

		/// <summary>
		/// toString()
		/// (Collection List Formatter)
		/// </summary>
		public override string ToString()
		{
			StringBuilder collectionString = new StringBuilder();
			collectionString.Append('[');
			for (int i = 0; i < Count; i++) {
				if (i > 0) {
					collectionString.Append(", ");
				}
				// A null item appends nothing, so a list holding 1, null, 2 prints as [1, , 2].
				collectionString.Append(this[i]);
			}
			collectionString.Append(']');
			return collectionString.ToString();
		}

		#endregion
		
		#region "clone()"
		/// <summary>clone() (does a shallow "Memberwise" Copy)</summary>
		public override object Clone() {
			ListBase copy = (ListBase)this.MemberwiseClone();
			// Changing the capacity gives the copy its own backing array.
			copy.Capacity = Capacity + 1;
			return copy;
		}
		#endregion
	}
}
