    /// <summary>
    ///UserControls_Licenses_UC_LicenseModelView 的部分类
    ///</summary>
    public partial class UserControls_Licenses_UC_LicenseModelView {
        /// <summary>
        ///txtLicenseID 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label txtLicenseID;
        
        /// <summary>
        ///txtModelName 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label txtModelName;
        
        /// <summary>
        ///txtModelType 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label txtModelType;
        
        /// <summary>
        ///lblVendor 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lblVendor;
        
        /// <summary>
        ///txtProduct 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label txtProduct;
        
        /// <summary>
        ///txtSoftwareEdition 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label txtSoftwareEdition;
        
        /// <summary>
        ///txtVersion 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label txtVersion;
        
        /// <summary>
        ///txtModelDescription 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label txtModelDescription;
        
        /// <summary>
        ///cmdReturn 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdReturn;
    }
