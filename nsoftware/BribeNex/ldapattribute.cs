/*
 * Holds one LDAP attribute in a core ipw80ew object: its type, a value and a modify operation. The
 * value can be set whole through ValueB or Value, or from part of a buffer through SetValue. Value
 * converts between string and bytes with ipw80f.a in both directions, and ModOp crosses into the
 * core object as an int. Failures of type ipw80dh come back as BribeNexException.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class LDAPAttribute : System.ICloneable, core.ipw80en {
		private core.ipw80ew obj = null;

		public LDAPAttribute() {
			obj = new core.ipw80ew();
		}

		public LDAPAttribute(string attributeType) {
			obj = new core.ipw80ew(attributeType);
		}

		public LDAPAttribute(string attributeType, string value) {
			obj = new core.ipw80ew(attributeType, value);
		}

		/// <summary>
		/// The enum is passed as its int value, the same conversion the ModOp setter applies.
		/// </summary>
		public LDAPAttribute(string attributeType, string value, LDAPAttributeModOps LDAPAttributeModOp) {
			obj = new core.ipw80ew(attributeType, value, (int) LDAPAttributeModOp);
		}

		internal LDAPAttribute(core.ipw80ew obj) {
			this.obj = obj;
		}
		internal core.ipw80ew Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string AttributeType {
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

		[System.ComponentModel.DefaultValueAttribute(LDAPAttributeModOps.amoAdd)]
		public LDAPAttributeModOps ModOp {
			get {
				// The stored int is cast to the enum, so a number with no LDAPAttributeModOps
				// member reads back as an unnamed value.
				return (LDAPAttributeModOps) obj.c();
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

		public byte[] ValueB {
			get {
				return obj.a();
			}
			set {
				try {
					// The core object receives a copy of the caller's array, so later changes to
					// that array do not affect the attribute; null is passed as null.
					obj.a(value != null ? (byte[]) value.Clone() : null);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		public string Value {
			get {
				// Reads the same bytes ValueB returns and converts them through ipw80f.a.
				return core.j2cs.ipw80f.a(obj.a());
			}
			set {
				try {
					// The string is converted to bytes and stored through the same core member
					// ValueB uses, without ValueB's Clone step.
					obj.a(core.j2cs.ipw80f.a(value));
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		/// <summary>
		/// Sets the value from part of a buffer; the core object checks the offset and length and
		/// reports failures as BribeNexException.
		/// </summary>
		public void SetValue(byte[] value, int offset, int length) {
			try {
				// The buffer goes to the core object without the Clone step ValueB applies.
				obj.a(value, offset, length);
			}
			catch(core.ipw80dh e) {
				throw new BribeNexException(e);
			}

		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80ew, in a new
			// LDAPAttribute.
			return new LDAPAttribute((core.ipw80ew)obj.Clone());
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
