/*
 * Carries one cookie held in a core ipw80ck object. Name and value are settable. Domain,
 * expiration, path and the secure flag are read-only and can only be filled by the core object,
 * for example one handed to the internal constructor. Setter failures of type ipw80dh are rethrown
 * as BribeNexException.
 */
using System;
using System.IO;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {

	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class HTTPCookie : System.ICloneable, core.ipw80en {
		private core.ipw80ck obj = null;

		public HTTPCookie() {
			obj = new core.ipw80ck();
		}

		public HTTPCookie(string name, string value) {
			obj = new core.ipw80ck(name, value);
		}

		/// <summary>
		/// Shares the caller's core object by reference, so Unwrap returns that same instance.
		/// </summary>
		internal HTTPCookie(core.ipw80ck obj) {
			this.obj = obj;
		}
		internal core.ipw80ck Unwrap() {
			return obj;
		}

		/// <summary>
		/// Has no setter. A cookie built through a public constructor reports whatever a new
		/// ipw80ck holds here.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute("")]
		public string Domain {
			get {
				return obj.g();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Expiration {
			get {
				return obj.b();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Name {
			get {
				return obj.f();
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
		public string Path {
			get {
				return obj.d();
			}
		}

		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool Secure {
			get {
				return obj.e();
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
			// Builds the copy from the object returned by c(), cast to ipw80ck, instead of from a
			// Clone call on the core object.
			return new HTTPCookie((core.ipw80ck)obj.c());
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
