/*
 * Reports one part of a message from a core ipw80s object as read-only properties. These are the
 * part's content encoding, content type, file name, id, multipart mode, parameters and size. With
 * no setters, meaningful values come only from a core object supplied to the internal constructor.
 */
using System;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class MessagePart : System.ICloneable, core.ipw80en {
		private core.ipw80s obj = null;

		public MessagePart() {
			obj = new core.ipw80s();
		}

		/// <summary>
		/// Stores the caller's core object by reference, and Unwrap returns that same instance.
		/// </summary>
		internal MessagePart(core.ipw80s obj) {
			this.obj = obj;
		}
		internal core.ipw80s Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string ContentEncoding {
			get {
				return obj.b();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string ContentType {
			get {
				return obj.c();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string FileName {
			get {
				return obj.f();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Id {
			get {
				return obj.e();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string MultipartMode {
			get {
				return obj.a();
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Parameters {
			get {
				return obj.d();
			}
		}

		[System.ComponentModel.DefaultValueAttribute(0)]
		public int Size {
			get {
				return obj.g();
			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80s, in a new MessagePart.
			return new MessagePart((core.ipw80s)obj.Clone());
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
