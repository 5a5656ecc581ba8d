/*
 * Exposes read-only details of one group from a core ipw80c3 object: a posting flag, first and
 * last article numbers, and the group name. There are no setters, so real values can only come
 * from a core object handed to the internal constructor.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class GroupInfo : System.ICloneable, core.ipw80en {
		private core.ipw80c3 obj = null;

		public GroupInfo() {
			obj = new core.ipw80c3();
		}

		/// <summary>
		/// This is the only way to give the wrapper populated data. The instance is shared by
		/// reference, and Unwrap returns it.
		/// </summary>
		internal GroupInfo(core.ipw80c3 obj) {
			this.obj = obj;
		}
		internal core.ipw80c3 Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool CanPost {
			get {
				return obj.a();
			}
		}

		[System.ComponentModel.DefaultValueAttribute(0)]
		public int FirstArticle {
			get {
				return obj.b();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Group {
			get {
				return obj.c();
			}
		}

		[System.ComponentModel.DefaultValueAttribute(0)]
		public int LastArticle {
			get {
				return obj.d();
			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80c3, in a new GroupInfo.
			return new GroupInfo((core.ipw80c3)obj.Clone());
		}

		/// <summary>
		/// Forwards to the wrapped object when it implements ipw80en; otherwise returns an empty
		/// array, or false for b().
		/// </summary>
		String[] core.ipw80en.a() {
			if(obj is core.ipw80en) {
				return ((core.ipw80en)obj).a();
			}
			else return new String[0];
		}

		bool core.ipw80en.b() {
			if(obj is core.ipw80en) {
				return ((core.ipw80en)obj).b();
			}
			else return false;
		}

	}
}
