/*
 * Supplies licenses for the Smpp control through LicenseManager. At runtime, a saved key becomes
 * the license and is also copied into the control's RuntimeLicense. Otherwise a key is looked up
 * and saved in the context, and a license built from null is returned.
 */
using System;
using nsoftware.core;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace nsoftware.BribeNex
{


	class SmppExtraValues : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			int t = 0;
			ipw80c lic = null;

			// A null context yields no license rather than an exception.
			if (null == context)
				return null;

			if (context.UsageMode == LicenseUsageMode.Runtime)
			{
				string key = context.GetSavedLicenseKey(type, null);
		   		if (key!=null)
		   		{
					lic = new ipw80c(ipw80fa.d(key+'\0'));
		   			// The cast throws if the instance is not an Smpp.
		   			Smpp ctl = (Smpp) instance;
		   			ctl.RuntimeLicense = key;
       			}

       			if (lic != null)
					return lic;
    		}

    		if (lic == null)
    		{
    			string key = null;
       			// Lookup failures are swallowed, which leaves key null, so nothing is saved.
       			try {key = ipw80d9.a(71, type, ref t);} catch (Exception e) {}
	    		if (key!=null) context.SetSavedLicenseKey(type, key);
    		}
			return new ipw80c(null);
		}
	}




	[ComVisible(false)]
	public class AboutSmppTypeEditor: ipw80e0
	{
	  public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,  object value)
	  {
	    return a(71, context, provider, value);
	  }
	}




}
