/*
 * Pairs a header field name with its value inside a core ipw80c7 object. Both can be given at
 * construction or set later. Setter failures of type ipw80dh are rethrown as BribeNexException.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class Header : System.ICloneable, core.ipw80en {
		private core.ipw80c7 obj = null;

		public Header() {
			obj = new core.ipw80c7();
		}

		public Header(string field, string value) {
			obj = new core.ipw80c7(field, value);
		}

		/// <summary>
		/// Stores the caller's core object by reference, so Unwrap and that caller share it.
		/// </summary>
		internal Header(core.ipw80c7 obj) {
			this.obj = obj;
		}
		internal core.ipw80c7 Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Field {
			get {
				return obj.b();
			}
			set {
				try {
					obj.b(value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Value {
			get {
				return obj.a();
			}
			set {
				try {
					obj.a(value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80c7, in a new Header.
			return new Header((core.ipw80c7)obj.Clone());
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
