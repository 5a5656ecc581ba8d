/*
 * Holds one name, value and attribute-text triple; ipw80bl uses it for SOAP parameters, reading
 * the name through c(), the value through a() and the attributes through b().
 */
using System;

namespace nsoftware.core {
	
	internal class ipw80dn : ICloneable {

		private String				name;
		private String				value;
		private String				attributes;

		public ipw80dn() : this("", "", "") {}
		
		public ipw80dn(String name, String value) : this(name, value, "") {}
		 
		public ipw80dn(String name, String value, String attributes) {
			this.name = name;
			this.value = value;
			this.attributes = attributes;
		}

		public String c() {
			return name;
		}
	
		public String a() {
			return value;
		}
		
		public String b() {
			return attributes;
		}
	
		public void c(String name) {
			this.name = name;
		}
	
		public void a(String value) {
			this.value = value;
		}
	
		public void b(String attributes) {
			this.attributes = attributes;
		}
		
		/// <summary>
		/// MemberwiseClone copies the three string references.
		/// </summary>
		public Object Clone() {
			return MemberwiseClone();
		}
	}
}
