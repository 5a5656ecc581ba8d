/*
 * Holds one name/value pair in a core ipw80dr object. The object is created empty, created from a
 * name and value, or supplied by internal code. Setters pass values to that object and turn its
 * ipw80dh failures into BribeNexException.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class FormVar : System.ICloneable, core.ipw80en {
		private core.ipw80dr obj = null;

		public FormVar() {
			obj = new core.ipw80dr();
		}

		public FormVar(string name, string value) {
			obj = new core.ipw80dr(name, value);
		}

		/// <summary>
		/// Keeps the caller's core object by reference rather than copying it, so Unwrap returns
		/// that same instance.
		/// </summary>
		internal FormVar(core.ipw80dr obj) {
			this.obj = obj;
		}
		internal core.ipw80dr Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Name {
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
			// Wraps the result of the core object's Clone, cast to ipw80dr, in a new FormVar.
			return new FormVar((core.ipw80dr)obj.Clone());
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
