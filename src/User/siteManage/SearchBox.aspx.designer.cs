/// <summary>
/// User_siteManage_SearchBox 的自动生成的部分
/// </summary>
public partial class User_siteManage_SearchBox {
    
    /// <summary>
    /// search 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl search;
}
