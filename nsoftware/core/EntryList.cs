/*
 * Keeps the list in step with node: every add, insert, removal and clear is applied to node before
 * the base list changes.
 */
using System;
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	
	internal class EntryList: ListBase, ICloneable
	{
		internal ipw80bb node;

		internal EntryList(ipw80bb owner)
		{
			node = owner;
		}

		/// <summary>
		/// Finds the first position whose aor is "entry", used as the offset for positional inserts
		/// and removals; if none matches, i ends at node.c() and 0 is returned.
		/// </summary>
		private int FirstEntryIndex()
		{
			int i = 0;
			int j = node.c();
			while (i < j && !node.a(i).aor.Equals("entry"))
			{
				i++;
			}
			return i == j ? 0 : i;
		}

		public override int Add(object o)
		{
			node.a(((ipw80dg) o).r());
			return base.Add(o);
		}

		public void AddWithoutNode(object value)
		{
			base.Add(value);
		}

		public override void Clear()
		{
			while (node.h("entry") != null)
				node.g("entry");
			base.Clear();
		}

		internal override bool RemoveItem(object value)
		{
			node.b(((ipw80dg) value).r());
			return base.RemoveItem(value);
		}

		internal override void RemoveItemAt(int paramInt)
		{
			int i = FirstEntryIndex();
			node.b(i + paramInt);
			base.RemoveItemAt(paramInt);
		}

		internal override void InsertAt(object value, int index)
		{
			int i = FirstEntryIndex();
			node.b(((ipw80dg) value).r(), i + index);
			base.InsertAt(value, index);
		}
	}
}
