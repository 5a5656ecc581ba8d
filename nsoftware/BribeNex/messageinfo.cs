/*
 * Gives a read-only summary of one message from a core ipw80cy object: date, flags, sender,
 * message id, size and subject. Nothing can be set here, so the values reflect whatever core
 * object the wrapper holds. Cloning and the ipw80en members go through that same object.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class MessageInfo : System.ICloneable, core.ipw80en {
		private core.ipw80cy obj = null;

		public MessageInfo() {
			obj = new core.ipw80cy();
		}

		/// <summary>
		/// Shares the caller's core object by reference; this is how a populated summary is built.
		/// </summary>
		internal MessageInfo(core.ipw80cy obj) {
			this.obj = obj;
		}
		internal core.ipw80cy Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Date {
			get {
				return obj.a();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Flags {
			get {
				return obj.e();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string From {
			get {
				return obj.d();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string MessageId {
			get {
				return obj.c();
			}
		}

		[System.ComponentModel.DefaultValueAttribute(0)]
		public int Size {
			get {
				return obj.f();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Subject {
			get {
				return obj.b();
			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80cy, in a new MessageInfo.
			return new MessageInfo((core.ipw80cy)obj.Clone());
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
