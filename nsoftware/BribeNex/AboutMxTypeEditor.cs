/*
 * Property-grid editor that the Editor attribute on Mx's About property names.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using nsoftware.BribeNex;
using nsoftware.core;

namespace nsoftware.BribeNex{
	/// <exclude/>
	[ComVisible(false)]
	public class AboutMxTypeEditor : nsoftware.core.aboutEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			// Passes 29, the same number Mx passes in its license calls.
			return base.EditValue(29, context, provider, value);
		}
	}
}
