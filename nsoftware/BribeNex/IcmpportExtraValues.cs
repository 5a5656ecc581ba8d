/*
 * License provider for Icmpport. At runtime, a saved key builds a license and is copied into the
 * control's RuntimeLicense. Without a saved key, or at design time, a key from ipw80d9.a is stored
 * in the context and a keyless license is returned. A null context yields null.
 */
using System;
using System.ComponentModel;
using nsoftware.core;

namespace nsoftware.BribeNex {
	class IcmpportExtraValues : LicenseProvider {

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
	                    // The cast requires the instance to be an Icmpport control.
	                    Icmpport ctl = (Icmpport)instance;
	                    ctl.RuntimeLicense = key;
	                }
	                if (null != license)
	                    return license;
	            }
	            
	            if (null == license) {
	                // Try to get the DLUD (deliverable license key)
	                string dlud = null;
	                // Code 16 is the same value Icmpport's RuntimeLicense getter passes; errors
	                // are swallowed, leaving dlud null.
	                try { dlud = ipw80d9.a((int)16, type, ref code); } catch (Exception) {}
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
