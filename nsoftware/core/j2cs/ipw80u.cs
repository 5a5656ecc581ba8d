/*
 * Base enumerator where b3 returns the next item and b4 reports whether one remains; items is only
 * ever null here, so the base b3 throws ipw80i and b4 returns false, and ipw80e3 overrides both.
 */
namespace nsoftware.core.j2cs
{
	internal class ipw80u
	{
		internal ipw80u()
		{
			position = 0;
			items = null;
		}
		public virtual object b3()
		{
			if (!(items != null && position <= items.Count))
			 throw new ipw80i();
			return items[position++];
		}
		public virtual bool b4()
		{
			if (!(items == null || position >= items.Count))
			return true;
			else
			return false;
		}
		private int position;
		private System.Collections.ArrayList items;
	}
}
