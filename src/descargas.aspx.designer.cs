public partial class MemberPages_descargas
{
    protected global::System.Web.UI.WebControls.DropDownList filtroClasificacion;

    protected global::System.Web.UI.WebControls.DropDownList filtroSubclasificacion;

    protected global::System.Web.UI.WebControls.GridView gvDescargas;
}
