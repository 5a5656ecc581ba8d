/*
 * A license provider for Ipinfo, built like IpmonitorExtraValues but passing 15 where that class
 * passes 60. At runtime, a key already saved in the context is wrapped in an ipw80c, copied into
 * the instance's RuntimeLicense and returned. Otherwise a key is requested from ipw80d9.a and
 * saved into the context when it is non-null, and an ipw80c built from null is returned.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
// using nsoftware.License;  (no such namespace: the licence classes live in nsoftware.core)
using nsoftware.core;

namespace  nsoftware.BribeNex 
{

  class IpinfoExtraValues : LicenseProvider
  {    
    public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) 
    {
      int isdemo = 0;
      ipw80c destLicense = null;
      string destLicenseC;
      Ipinfo c = null;

      if(null == context)
        return null;

      if (context.UsageMode == LicenseUsageMode.Runtime) 
      {
        destLicenseC = context.GetSavedLicenseKey(type, null);
        if (null != destLicenseC) 
        {
          destLicense = new ipw80c(ipw80fa.d(destLicenseC + "\0"));
          // The cast expects the instance being validated to be an Ipinfo.
          c = (Ipinfo) instance;
          c.RuntimeLicense = destLicenseC;
        }        
        if (null != destLicense) 
        {
          return destLicense;
        }
      }

      if (null == destLicense) 
      {
        destLicenseC = null;
        try 
        {
          // An exception from the lookup is swallowed, which leaves destLicenseC null, so nothing
          // is saved.
          destLicenseC = ipw80d9.a(15, type, ref isdemo);
        }
        catch (Exception) 
        {
        }
        if (null != destLicenseC) context.SetSavedLicenseKey(type, destLicenseC);
      }
      return new ipw80c(null); 
    }
  }
}
