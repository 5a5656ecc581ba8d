/*
 * Issues licenses for the Ldap component through the .NET LicenseProvider mechanism and supplies
 * its About editor. At runtime a saved key becomes the license and is copied to the instance's
 * RuntimeLicense. Otherwise a key from LicenseHelper, if there is one, is saved into the context
 * and a license with no key is returned.
 */
using System; 
using System.ComponentModel; 

namespace nsoftware.BribeNex {
	internal class LdapExtraValues : System.ComponentModel.LicenseProvider {
		public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, Type type, Object instance, Boolean allowExceptions) {
			int i = 0;
			nsoftware.core.ComponentLicense lima = null;
			nsoftware.BribeNex.Ldap o;
            if(null==context) return null;
			if(context.UsageMode==LicenseUsageMode.Runtime) {
				String lic = context.GetSavedLicenseKey(type, null);
				if(lic!=null) {
					lima = new nsoftware.core.ComponentLicense(nsoftware.core.TextUtils.ToBytes(lic + "\0"));
					// This cast assumes instance is an Ldap; any other type throws
					// InvalidCastException.
					o = (nsoftware.BribeNex.Ldap)instance;
					o.RuntimeLicense = lic;
				}
				if(lima!=null) return lima;
            }
			if(lima==null) {
				String k=null;
				// Exceptions are swallowed here, which leaves k null, so nothing is saved.
				try {k = nsoftware.core.LicenseHelper.LicenseInfo(33, type, ref i);} catch(System.Exception) {} 
				if(k!=null) context.SetSavedLicenseKey(type, k);
			}
			return new nsoftware.core.ComponentLicense(null);
		}
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutLdapTypeEditor : nsoftware.core.WebControlUITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			return base.EditValue(33, context, provider, value);
		}
	}
}
