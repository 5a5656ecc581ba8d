// Stand-in for the library's missing internals: the design-time About box editors named by the
// components' [Editor] attributes. There is no designer here; the editors hand the value back.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace nsoftware.core {
    public class ipw80e0 : UITypeEditor {
        protected object a(int product, ITypeDescriptorContext context, IServiceProvider provider, object value) { return value; }
    }
    // Other names of the same editor base.
    public class AboutTypeEditor : ipw80e0 {
        public object EditValue(int product, ITypeDescriptorContext context, IServiceProvider provider, object value) { return a(product, context, provider, value); }
    }
    public class aboutEditor : AboutTypeEditor { }
    public class WebControlUITypeEditor : AboutTypeEditor { }
    public class AboutTypeEditorBase : ipw80e0 {
        protected object ShowAbout(int product, ITypeDescriptorContext context, IServiceProvider provider, object value) { return a(product, context, provider, value); }
    }
}

namespace nsoftware.BribeNex {
    // Editors named by [Editor] attributes whose classes the present code lacks.
    public class AboutAtomTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutFtpTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutHtmlmailerTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutRshellTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutRssTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutWebdavTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutWebformTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutWebuploadTypeEditor : nsoftware.core.ipw80e0 { }
    public class AboutXmlpTypeEditor : nsoftware.core.ipw80e0 { }
}
