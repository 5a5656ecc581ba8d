/*
 * Design-time editor that Ipdaemon.About names; EditValue hands the fixed code 12 and all its
 * arguments to the base AboutTypeEditor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace nsoftware.BribeNex {
	[ComVisible(false)]
	public class AboutIpdaemonTypeEditor : nsoftware.core.AboutTypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			return base.EditValue(12, context, provider, value);
		}
	}
}
