/*
 * Presents one DNS record as a read-only view over a core ipw80di object, which it either creates
 * itself or receives from internal code. Every property reads through that object. FieldIndex is
 * the only property that can be set, and it decides which field FieldName, FieldValue and
 * FieldValueB report. Clone and the two ipw80en members also work through the same wrapped object.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class DNSRecord : System.ICloneable, core.ipw80en {
		/// <summary>
		/// Wrapped core object. The internal constructor stores the caller's instance by reference,
		/// so this wrapper and that caller share one object, and Unwrap returns the same reference.
		/// </summary>
		private core.ipw80di obj = null;

		public DNSRecord() {
			obj = new core.ipw80di();
		}

		internal DNSRecord(core.ipw80di obj) {
			this.obj = obj;
		}
		internal core.ipw80di Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Domain {
			get {
				return obj.i();
			}
		}

		[System.ComponentModel.DefaultValueAttribute(0)]
		public int FieldCount {
			get {
				return obj.g();
			}
		}

		/// <summary>
		/// Selects which field of the record FieldName and FieldValue report; core errors come back
		/// as BribeNexException.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(1)]
		public int FieldIndex {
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

		[System.ComponentModel.DefaultValueAttribute("0")]
		public string FieldName {
			get {
				return obj.h();
			}
		}

		public byte[] FieldValueB {
			get {
				return obj.f();
			}
		}

		public string FieldValue {
			get {
				// Passes the same bytes that FieldValueB returns through ipw80f.a, so the two
				// properties give one field in two forms.
				return core.j2cs.ipw80f.a(obj.f());
			}
		}

		public byte[] RecordDataB {
			get {
				return obj.j();
			}
		}

		public string RecordData {
			get {
				// Same pairing as FieldValue: the record data from j() goes through ipw80f.a, and
				// RecordDataB returns the unconverted bytes.
				return core.j2cs.ipw80f.a(obj.j());
			}
		}

		[System.ComponentModel.DefaultValueAttribute(DNSRecordTypes.rtAddress)]
		public DNSRecordTypes RecordType {
			get {
				// The core value is an int cast to the enum, so a number with no DNSRecordTypes
				// member comes back as an unnamed enum value.
				return (DNSRecordTypes) obj.e();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string RecordTypeName {
			get {
				return obj.d();
			}
		}

		[System.ComponentModel.DefaultValueAttribute(0)]
		public int TTL {
			get {
				return obj.c();
			}
		}

		public object Clone() {
			// Builds the copy by wrapping the result of the core object's Clone, cast back to
			// ipw80di, through the internal constructor.
			return new DNSRecord((core.ipw80di)obj.Clone());
		}

		/// <summary>
		/// Forwards to the wrapped object when it implements ipw80en; otherwise returns an empty
		/// array, not null.
		/// </summary>
		String[] core.ipw80en.a() {
			if(obj is core.ipw80en) {
				return ((core.ipw80en)obj).a();
			}
			else return new String[0];
		}

		/// <summary>
		/// Same forwarding rule; returns false when the wrapped object does not implement ipw80en.
		/// </summary>
		bool core.ipw80en.b() {
			if(obj is core.ipw80en) {
				return ((core.ipw80en)obj).b();
			}
			else return false;
		}

	}
}
