/*
 * Holds the settings for a firewall: type, host, port, user, password and an autodetect switch,
 * all stored in a core ipw80ae object. Each setter hands its value to that object and rethrows
 * ipw80dh failures as BribeNexException. Any checks on values therefore happen in the core object,
 * not here. Clone and the ipw80en members work through the same wrapped object.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class Firewall : System.ICloneable, core.ipw80en {
		/// <summary>
		/// Created empty by the public constructor. The internal constructor shares the caller's
		/// instance by reference, and Unwrap returns it.
		/// </summary>
		private core.ipw80ae obj = null;

		public Firewall() {
			obj = new core.ipw80ae();
		}

		internal Firewall(core.ipw80ae obj) {
			this.obj = obj;
		}
		internal core.ipw80ae Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool AutoDetect {
			get {
				return obj.h();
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

		[System.ComponentModel.DefaultValueAttribute(FirewallTypes.fwNone)]
		public FirewallTypes FirewallType {
			get {
				// The stored int is cast to the enum, so a number with no FirewallTypes member
				// reads back as an unnamed value.
				return (FirewallTypes) obj.e();
			}
			set {
				try {
					// The enum goes to the core object as its underlying int, through the int
					// overload of b rather than the bool overload that AutoDetect uses.
					obj.b((int) value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Host {
			get {
				return obj.b();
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

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Password {
			get {
				return obj.g();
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

		/// <summary>
		/// Defaults to 0 in the designer; the core object validates the range and reports errors as
		/// BribeNexException.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int Port {
			get {
				return obj.c();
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

		[System.ComponentModel.DefaultValueAttribute("")]
		public string User {
			get {
				return obj.d();
			}
			set {
				try {
					obj.c(value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80ae, in a new Firewall.
			return new Firewall((core.ipw80ae)obj.Clone());
		}

		/// <summary>
		/// Forwards to the wrapped object when it implements ipw80en; otherwise returns an empty
		/// array.
		/// </summary>
		String[] core.ipw80en.a() {
			if(obj is core.ipw80en) {
				return ((core.ipw80en)obj).a();
			}
			else return new String[0];
		}

		/// <summary>
		/// Returns false when the wrapped object does not implement ipw80en.
		/// </summary>
		bool core.ipw80en.b() {
			if(obj is core.ipw80en) {
				return ((core.ipw80en)obj).b();
			}
			else return false;
		}

	}
}
