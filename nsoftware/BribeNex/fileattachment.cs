/*
 * Describes one file to attach, held in a core ipw80c4 object. It can be built from a path, a name
 * and path, or a name and Stream. Each setter passes its value into that object and rethrows the
 * object's ipw80dh failures as BribeNexException, and any other exception passes through
 * unchanged. Streams cross into and out of the core object through ipw80w.a in both directions.
 */
using System;
using System.IO;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {

	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class FileAttachment : System.ICloneable, core.ipw80en {
		/// <summary>
		/// Set by every constructor. The internal constructor keeps the caller's instance by
		/// reference, so Unwrap returns that same shared object.
		/// </summary>
		private core.ipw80c4 obj = null;

		public FileAttachment() {
			obj = new core.ipw80c4();
		}

		public FileAttachment(string file) {
			obj = new core.ipw80c4(file);
		}

		public FileAttachment(string name, string file) {
			obj = new core.ipw80c4(name, file);
		}

		public FileAttachment(string name, System.IO.Stream inputStream) {
			// The stream goes through ipw80w.a before the core constructor sees it, the same step
			// the InputStream setter uses.
			obj = new core.ipw80c4(name, core.j2cs.ipw80w.a(inputStream));
		}

		internal FileAttachment(core.ipw80c4 obj) {
			this.obj = obj;
		}
		internal core.ipw80c4 Unwrap() {
			return obj;
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string File {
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

		/// <summary>
		/// Hidden from property grids and left out of designer serialization.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), 
		System.ComponentModel.BrowsableAttribute(false)]
		public System.IO.Stream InputStream {
			get {
				// The core value goes back through ipw80w.a so callers receive a System.IO.Stream.
				return core.j2cs.ipw80w.a(obj.b());
			}
			set {
				try {
					obj.a(core.j2cs.ipw80w.a(value));
				} catch (ipw80dh e) {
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
					obj.a8(value);
				}
				catch(core.ipw80dh e) {
					throw new BribeNexException(e);
				}

			}
		}

		public object Clone() {
			// Wraps the result of the core object's Clone, cast to ipw80c4, in a new
			// FileAttachment.
			return new FileAttachment((core.ipw80c4)obj.Clone());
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
