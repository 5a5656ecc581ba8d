/// <summary>
///UserControls_DBASafe_SecureElementsList 的类定义。
///</summary>
/// <remarks>
/// 由向导生成的自动生成代码。
///</remarks>
public partial class UserControls_DBASafe_SecureElementsList {
    
    /// <summary>
    /// ddlSystemType 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlSystemType;
    
    /// <summary>
    /// cmdSearch 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button cmdSearch;
    
    /// <summary>
    /// cmdAdd 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button cmdAdd;
    
    /// <summary>
    /// gvList 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.GridView gvList;
}
