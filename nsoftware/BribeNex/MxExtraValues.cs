/*
 * License provider that the Mx attribute names, reached through LicenseManager.Validate in the Mx
 * constructor. At runtime, a saved key is decrypted into the returned license. Otherwise, any key
 * from CoreUtilsWeb.ProcessStateData is saved in the context, and a CoreLicense built from null is
 * returned.
 */
using System;
using System.ComponentModel;
using nsoftware.core;

namespace nsoftware.BribeNex { 
	internal class MxExtraValues : LicenseProvider {

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			int stateField = 0;
			CoreLicense license = null;
			string theKey;

			if (null == context) return null;
			if (context.UsageMode == LicenseUsageMode.Runtime) {
				theKey = context.GetSavedLicenseKey(type, null);
				if (theKey != null) {
					license = new CoreLicense(nsoftware.core.CoreCrypto.Decrypt(theKey + '\0'));
					// Throws unless instance is an Mx.
					Mx lic = (Mx) instance;
					lic.RuntimeLicense = theKey;
				}
				if (license != null) return license;
			}
			if (license == null) {
				theKey = null; 
				try {
					theKey = CoreUtilsWeb.ProcessStateData(29,type,ref stateField);
				} catch {}
				if (theKey != null) context.SetSavedLicenseKey(type, theKey);
			}

			return new CoreLicense(null);
		}
	}
}
