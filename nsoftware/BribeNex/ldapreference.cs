/*
 * Exposes one read-only URL from a core ipw80cu object. The rest of the class clones that object
 * and forwards the ipw80en members to it.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class LDAPReference : System.ICloneable, core.ipw80en {
		private core.ipw80cu obj = null;

		public LDAPReference() {
			obj = new core.ipw80cu();
		}

		/// <summary>
		/// Shares the caller's core object by reference; this is the only route to a populated URL.
		/// </summary>
		internal LDAPReference(core.ipw80cu obj) {
			this.obj = obj;
		}
		internal core.ipw80cu Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string URL {
			get {
				return obj.a();
			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80cu, in a new
			// LDAPReference.
			return new LDAPReference((core.ipw80cu)obj.Clone());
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
