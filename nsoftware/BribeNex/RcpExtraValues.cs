/*
 * Acts as the LicenseProvider named on Rcp. At runtime it reuses a saved license key if the
 * context has one. Otherwise it obtains a key from ipw80d9.a with selector 45, stores it in the
 * context, and returns an empty ipw80c license.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;

using nsoftware.core;
using nsoftware.BribeNex;

#pragma warning disable 1591

namespace nsoftware.BribeNex {
    internal class RcpExtraValues : System.ComponentModel.LicenseProvider {
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions) {
            int state = 0;
            ipw80c lob = null;
            string rtk;
            // A null context yields a null license instead of an exception.
            if (null == context)
                return null;
            if (context.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
                rtk = context.GetSavedLicenseKey(type, null);
                if (rtk != null) {
                    // The saved key gets a '\0' appended before ipw80fa.d processes it, and the
                    // result becomes the returned license.
                    lob = new ipw80c(ipw80fa.d(rtk + '\0'));

                    // The direct cast requires instance to be an Rcp. The key is copied into
                    // RuntimeLicense, where Rcp's methods later pass it to ipw80d9.a.
                    Rcp component = (Rcp)instance;
                    component.RuntimeLicense = rtk;
                }
                if (lob != null)
                    return lob;
            }

            if (lob == null) {
                rtk = null;
                // Exceptions from ipw80d9.a are swallowed, so a failure simply leaves nothing
                // saved.
                try { rtk = ipw80d9.a(45, type, ref state); } catch(System.Exception) { }
                if (rtk != null)
                    context.SetSavedLicenseKey(type, rtk);
            }

            // Reached at design time or when no key was saved; an ipw80c built from null is
            // returned.
            return new ipw80c(null);
        }
    }

}
