/*
 * Describes one image for HTML content by file, Id and image type, all held in a core ipw80dq
 * object. Each property reads and writes through that object. Setter failures of type ipw80dh are
 * rethrown as BribeNexException.
 */
using System;
using System.IO;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {

	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class HTMLImage : System.ICloneable, core.ipw80en {
		private core.ipw80dq obj = null;

		public HTMLImage() {
			obj = new core.ipw80dq();
		}

		/// <summary>
		/// Only the file can be given here; Id and ImageType must be set through their properties
		/// afterward.
		/// </summary>
		public HTMLImage(string file) {
			obj = new core.ipw80dq(file);
		}

		internal HTMLImage(core.ipw80dq obj) {
			this.obj = obj;
		}
		internal core.ipw80dq Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string File {
			get {
				return obj.a();
			}
			set {
				try {
					// Reads use a() while writes use b(string), so getter and setter call
					// different core members.
					obj.b(value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		/// <summary>
		/// Both the getter and the setter go through the core object; setter errors come back as
		/// BribeNexException.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute("")]
		public string Id {
			get {
				return obj.c();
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
		public string ImageType {
			get {
				return obj.b();
			}
			set {
				try {
					// ImageType writes through a(string), the member File reads from with no
					// argument; only the argument list tells them apart.
					obj.a(value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80dq, in a new HTMLImage.
			return new HTMLImage((core.ipw80dq)obj.Clone());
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
