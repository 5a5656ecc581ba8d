/*
 * Holds one message recipient in a core ipw80bp object: address, display name, options and
 * recipient type. It can be built from nothing, from an address, or from an address and a numeric
 * type. Setters pass values to the core object and rethrow its ipw80dh failures as
 * BribeNexException.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class MessageRecipient : System.ICloneable, core.ipw80en {
		private core.ipw80bp obj = null;

		public MessageRecipient() {
			obj = new core.ipw80bp();
		}

		public MessageRecipient(string address) {
			obj = new core.ipw80bp(address);
		}

		/// <summary>
		/// The type arrives as a raw int, while the RecipientType property uses
		/// EmailRecipientTypes; that property's setter also sends the enum to the core object as an
		/// int.
		/// </summary>
		public MessageRecipient(string address, int recipientType) {
			obj = new core.ipw80bp(address, recipientType);
		}

		internal MessageRecipient(core.ipw80bp obj) {
			this.obj = obj;
		}
		internal core.ipw80bp Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Address {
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

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Name {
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

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Options {
			get {
				return obj.c();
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

		[System.ComponentModel.DefaultValueAttribute(EmailRecipientTypes.rtTo)]
		public EmailRecipientTypes RecipientType {
			get {
				// The stored int is cast to the enum, so a number with no EmailRecipientTypes
				// member reads back as an unnamed value.
				return (EmailRecipientTypes) obj.e();
			}
			set {
				try {
					obj.a((int) value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80bp, in a new
			// MessageRecipient.
			return new MessageRecipient((core.ipw80bp)obj.Clone());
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
