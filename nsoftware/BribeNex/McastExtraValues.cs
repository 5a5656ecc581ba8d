/*
 * Issues licenses for the Mcast component, which names this class as its LicenseProvider and calls
 * LicenseManager.Validate from its constructor. At runtime a saved key becomes the license and is
 * copied to the instance's RuntimeLicense. Otherwise a key from LicenseHelper, if there is one, is
 * saved into the context and a license with no key is returned.
 */
using System; 
using System.ComponentModel; 

namespace nsoftware.BribeNex {
	internal class McastExtraValues : System.ComponentModel.LicenseProvider {
		public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, Type type, Object instance, Boolean allowExceptions) {
			int i = 0;
			nsoftware.core.ComponentLicense lima = null;
			nsoftware.BribeNex.Mcast o;
            if(null==context) return null;
			if(context.UsageMode==LicenseUsageMode.Runtime) {
				String lic = context.GetSavedLicenseKey(type, null);
				if(lic!=null) {
					lima = new nsoftware.core.ComponentLicense(nsoftware.core.TextUtils.ToBytes(lic + "\0"));
					o = (nsoftware.BribeNex.Mcast)instance;
					// Mcast's constructor passes itself as instance, so the cast holds for those
					// calls.
					o.RuntimeLicense = lic;
				}
				if(lima!=null) return lima;
            }
			if(lima==null) {
				String k=null;
				try {k = nsoftware.core.LicenseHelper.LicenseInfo(26, type, ref i);} catch(System.Exception) {} 
				if(k!=null) context.SetSavedLicenseKey(type, k);
			}
			return new nsoftware.core.ComponentLicense(null);
		}
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutMcastTypeEditor : nsoftware.core.WebControlUITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			return base.EditValue(26, context, provider, value);
		}
	}
}
