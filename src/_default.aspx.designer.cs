public partial class _default
{
    protected global::System.Web.UI.WebControls.Login Login1;
}
