// Namespaces that the pages import but whose types never shipped; the pages use none of their
// types (the business layer they call is Raltatix.Service), so only the namespaces are declared.
namespace Raltatix.Bll { }
namespace Raltatix.BLL { }
namespace Raltatix.Bll.Licenses { }
namespace Raltatix.Bll.Contract { }
namespace Raltatix.DBUtility { }
namespace Raltatix.Web.UserControls { }
namespace Raltatix.Tool.Validator { }
