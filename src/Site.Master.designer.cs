public partial class MasterPage
{
    protected global::System.Web.UI.HtmlControls.HtmlLink cssfile;

    protected global::System.Web.UI.HtmlControls.HtmlLink favicon_img;

    protected global::System.Web.UI.WebControls.Image logotipo;

    protected global::System.Web.UI.WebControls.Image logoPortalTrabajadores;

    protected global::System.Web.UI.WebControls.Label Errores;

    protected global::System.Web.UI.WebControls.Label lblPoliticaTitulo;

    protected global::System.Web.UI.WebControls.Label lblPolitica;
}
