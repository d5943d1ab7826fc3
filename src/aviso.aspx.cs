/*
 * Shows a password warning for the worker in session. It fills the name label and photo from
 * session values, then checks the dcc query value with Datos.esTextBoxCorrecto and builds
 * localized text from it into lblAviso. Any failure, including missing session values, redirects
 * to default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MemberPages_aviso : CommonPage
{
    string dias = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            string dominius = Request.ServerVariables["SERVER_NAME"];
            lblEmpleado.Text = Session["nombre_trabajador"].ToString();
            imgEmpleado.ImageUrl = "./MemberPages/" + Utilidades.FormatImagen(Session["trabajador"].ToString(), dominius);
            if (Request.QueryString["dcc"] == null || !Datos.esTextBoxCorrecto(Request.QueryString["dcc"]))
            {
                Response.Redirect("default.aspx");
            }
            else
            {
                dias = Request.QueryString["dcc"];
                // A value of exactly "1" uses the singular text PASSWORD_1_DIA; every other value is
                // passed into PASSWORD_N_DIAS.
                if (dias == "1")
                {
                    lblAviso.Text = Multiidioma.getTextoIdioma(Multiidioma.PASSWORD_1_DIA, UICulture);
                }
                else
                {
                    // UICulture is CommonPage's property here, so a display name such as "English"
                    // is passed, not a code.
                    lblAviso.Text = Multiidioma.getTextoIdioma(Multiidioma.PASSWORD_N_DIAS, dias, UICulture);
                }

            }

        }
        catch (Exception)
        {
            Response.Redirect("default.aspx");

        }
    }
}
