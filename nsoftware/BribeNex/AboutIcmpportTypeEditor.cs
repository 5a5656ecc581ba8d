/*
 * Supplies a property-grid editor whose EditValue passes the fixed code 16 and its editor
 * arguments to the inherited a method.
 */
using nsoftware.BribeNex;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	#pragma warning disable 618
	[ComVisible(false)]
	#pragma warning restore 618
	
	public class AboutIcmpportTypeEditor : ipw80e0 {
		#region Methods
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			// The edited value is whatever the base routine returns.
			return this.a((int)16, context, provider, value);
		}
		#endregion
	}
}
