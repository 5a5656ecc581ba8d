// Stand-in for the library's missing internals: the licence providers named by the
// [LicenseProvider] attributes of the components whose provider class is missing. They do what
// the present providers do when no key is saved: hand back a licence object with no key, so a
// component can be constructed; the runtime key check on every method still refuses.
using System;
using System.ComponentModel;

namespace nsoftware.BribeNex {
    internal class MissingExtraValues : LicenseProvider {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
            return context == null ? null : new ipw80c(null);
        }
    }
    internal class AtomExtraValues : MissingExtraValues { }
    internal class FtpExtraValues : MissingExtraValues { }
    internal class HtmlmailerExtraValues : MissingExtraValues { }
    internal class RshellExtraValues : MissingExtraValues { }
    internal class RssExtraValues : MissingExtraValues { }
    internal class WebdavExtraValues : MissingExtraValues { }
    internal class WebformExtraValues : MissingExtraValues { }
    internal class WebuploadExtraValues : MissingExtraValues { }
    internal class XmlpExtraValues : MissingExtraValues { }
}
