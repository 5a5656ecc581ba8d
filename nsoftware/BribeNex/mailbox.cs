/*
 * Exposes a mailbox's flags, name and separator as read-only strings from a core ipw80am object.
 * With no setters, populated values only arrive through a core object passed to the internal
 * constructor.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class Mailbox : System.ICloneable, core.ipw80en {
		private core.ipw80am obj = null;

		public Mailbox() {
			obj = new core.ipw80am();
		}

		/// <summary>
		/// Keeps the caller's core object by reference, and Unwrap returns that same instance.
		/// </summary>
		internal Mailbox(core.ipw80am obj) {
			this.obj = obj;
		}
		internal core.ipw80am Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Flags {
			get {
				return obj.b();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Name {
			get {
				return obj.c();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Separator {
			get {
				return obj.a();
			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80am, in a new Mailbox.
			return new Mailbox((core.ipw80am)obj.Clone());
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
