// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.BribeNex {
public partial class RshellExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class WebdavExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class RssExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class FtpExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class WebformExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class XmlpExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class AtomExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class WebuploadExtraValues : System.ComponentModel.LicenseProvider {
}
public partial class HtmlmailerExtraValues : System.ComponentModel.LicenseProvider {
}
}
