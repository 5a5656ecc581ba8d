/*
 * This is the type editor named in the Editor attribute of Ipmonitor's About property. Its
 * EditValue passes the context, provider and value, with the fixed argument 60, to the inherited a
 * and returns the result.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.UI;
using nsoftware.core;

namespace  nsoftware.BribeNex 
{

   [ComVisible(false)]
   public class AboutIpmonitorTypeEditor : ipw80e0
   {
     public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
     {
       return a(60, context, provider, value);
     }
   }
}
