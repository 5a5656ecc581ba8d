/*
 * Describes one file field, held in a core ipw80ax object. Apart from the empty constructor, it
 * always starts from a name plus either a path or a Stream; there is no path-only form. Setters
 * pass values into the core object and turn its ipw80dh errors into BribeNexException. Stream
 * values are converted through ipw80w.a both when stored and when read back.
 */
using System;
using System.IO;
using System.Web;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {

	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class FileVar : System.ICloneable, core.ipw80en {
		private core.ipw80ax obj = null;

		public FileVar() {
			obj = new core.ipw80ax();
		}

		public FileVar(string name, string file) {
			obj = new core.ipw80ax(name, file);
		}

		public FileVar(string name, System.IO.Stream inputStream) {
			// The stream is converted by ipw80w.a before the core constructor receives it,
			// matching the InputStream setter.
			obj = new core.ipw80ax(name, core.j2cs.ipw80w.a(inputStream));
		}

		internal FileVar(core.ipw80ax obj) {
			this.obj = obj;
		}
		internal core.ipw80ax Unwrap() {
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
		/// Hidden from property grids and not written by designer serialization.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), 
		System.ComponentModel.BrowsableAttribute(false)]
		public System.IO.Stream InputStream {
			get {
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
			// Wraps the result of the core object's Clone, cast to ipw80ax, in a new FileVar.
			return new FileVar((core.ipw80ax)obj.Clone());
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
