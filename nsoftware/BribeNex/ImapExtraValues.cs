/*
 * License provider for Imap. In runtime mode a saved key becomes an ipw80c license and is copied
 * into the Imap instance's RuntimeLicense. Otherwise any key from Licensing.lf with code 31 is
 * saved into the context, and an ipw80c built from null is returned. A null context gives a null
 * license.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
namespace nsoftware.BribeNex {
	internal class ImapExtraValues : LicenseProvider {
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			int dummy = 0;
			ipw80c license = null;
			if (null != context) {
				if (context.UsageMode == LicenseUsageMode.Runtime) {
					string key = context.GetSavedLicenseKey(type, null);
					if (null!= key) {
						// Hexkey receives the saved key with a trailing NUL appended, while
						// RuntimeLicense below gets the key without it.
						license = new ipw80c(nsoftware.core.Utils.Hexkey(key + "\0"));
						// The cast requires instance to be an Imap; another type throws
						// InvalidCastException here.
						Imap cont = (Imap)instance;
						cont.RuntimeLicense = key;
					}
					if (null != license) return license;
				}
				if (null == license) {
					string key = null;
					try {
						// An exception from this call is dropped and leaves key null, so nothing
						// is saved.
						key = nsoftware.core.Licensing.lf(31, type, ref dummy);
					} catch (Exception) { }
					if (null != key) context.SetSavedLicenseKey(type, key);
				}
				return new ipw80c(null);
			} else return null;
		}
	}
}
