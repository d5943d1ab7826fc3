public partial class MemberPages_aviso
{
    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.WebControls.Image imgEmpleado;

    protected global::System.Web.UI.WebControls.Label lblEmpleado;

    protected global::System.Web.UI.WebControls.Panel formulario;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.Label lblAviso;

    protected global::System.Web.UI.WebControls.Button btnSolicitud;

    protected global::System.Web.UI.WebControls.Button btnCancelar;
}
