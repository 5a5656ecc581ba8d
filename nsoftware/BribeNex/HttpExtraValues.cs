/*
 * License provider for Http. At runtime, a saved key builds a license and is copied into the
 * control's RuntimeLicense. Without a saved key, or at design time, a key from ipw80d9.a is saved
 * into the context and a keyless license is returned. A null context yields null.
 */
using nsoftware.core;
using System;
using System.ComponentModel;

namespace nsoftware.BribeNex {
class HttpExtraValues : LicenseProvider {

#region LicenseProvider implementation
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
        int code = 0;
        ipw80c license = null;
    
        // Check design-time license key subscription
        if (null != context) {
            if (context.UsageMode == LicenseUsageMode.Runtime) {
                String key = context.GetSavedLicenseKey(type, null);
                if (null != key) {
                    // A trailing null character is appended before ipw80fa.d converts the key.
                    license = new ipw80c(ipw80fa.d(key + "\0"));
                    // The cast requires the instance to be an Http control.
                    Http ctl = (Http)instance;
                    ctl.RuntimeLicense = key;
                }
                if (null != license)
                    return license;
            }
            
            if (null == license) {
                // Try to get the DLUD (deliverable license key)
                string dlud = null;
                // Any exception is swallowed, so dlud stays null and nothing is saved.
                try { dlud = ipw80d9.a((int)18, type, ref code); } catch (Exception) {}
                if (null != dlud)
                    context.SetSavedLicenseKey(type, dlud);
            }
            
            return new ipw80c(null);
        }
        
        return null;
    }
#endregion

}
}
