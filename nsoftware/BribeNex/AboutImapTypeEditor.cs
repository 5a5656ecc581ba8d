/*
 * Design-time editor for an About property: EditValue hands the fixed code 31 and all its own
 * arguments to the base AboutTypeEditor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace nsoftware.BribeNex {
	[ComVisible(false)]
	public class AboutImapTypeEditor : nsoftware.core.AboutTypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			return base.EditValue(31, context, provider, value);
		}
	}
}
