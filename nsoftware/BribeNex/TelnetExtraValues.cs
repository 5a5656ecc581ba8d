/*
 * Provides the license provider for the Telnet type and a property editor whose EditValue passes
 * 19 and its arguments to the inherited a. At runtime, a key saved in the license context is
 * copied into the instance's RuntimeLicense and returned wrapped in an ipw80c. Otherwise a key is
 * looked up and saved to the context when found.
 */
using System;
using System.ComponentModel;
using nsoftware.BribeNex;
using nsoftware.core;
using System.Web.UI;
using System.Web;
using System.Drawing.Design;

namespace nsoftware.BribeNex {
	internal class TelnetExtraValues : LicenseProvider {
		public override License GetLicense(LicenseContext context, Type type, Object instance, bool allowExceptions) {
			int lt = 0;
			ipw80c lic = null;
			string lk;
			Telnet c_instance;
			if (null != context) {
				if (context.UsageMode == LicenseUsageMode.Runtime) {
					lk = context.GetSavedLicenseKey(type, null);
					if (lk != null) {
						lic = new ipw80c(ipw80fa.d(lk + "\0"));
						c_instance = (Telnet)instance;
						c_instance.RuntimeLicense = lk;
					}
					if (lic != null)
						return lic;
				}
				if (lic == null) {
					lk = null;
					try {
						lk = ipw80d9.a(19, type, ref lt);
					}
					catch (System.Exception e) {
					}
					if (lk != null) context.SetSavedLicenseKey(type, lk);
				}
				// Reached at design time, or at runtime when no key was saved; even when a key was
				// just found and saved, the license returned here is built from null.
				return new ipw80c(null);
			}
			else {
				return null;
			}
		}
	}
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutTelnetTypeEditor : ipw80e0 
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			return a(19, context, provider, value);
		}
	}
}
