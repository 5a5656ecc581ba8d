/*
 * Supplies the design-time editor named on Rcp's About property. EditValue passes its work to the
 * inherited a method of ipw80e0 with the fixed selector 45.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime;

using nsoftware.core;
using nsoftware.BribeNex;

#pragma warning disable 1591

namespace nsoftware.BribeNex {
    [ComVisible(false)]
    public class AboutRcpTypeEditor : ipw80e0 {
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
            // The number 45 matches the one Rcp and RcpExtraValues pass to ipw80d9.a; the Pop
            // editor uses 24 instead.
            return base.a(45, context, provider, value);
        }
    }

}
