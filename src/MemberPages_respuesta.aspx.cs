/*
 * Shows a result screen for the logged-in worker. It fills a header with the worker's name and
 * photo from session, then picks an icon and a localized message from the Respuesta query value.
 * Three known values give fixed messages. Any other value, including no value, shows the generic
 * message plus the error text stored in session. Any exception falls back to an error message that
 * shows the exception text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PortalWebTrabajadores.Classes;

public class MemberPages_respuesta : CommonMemberPage
{
    protected Image imgEmpleado;
    protected Label lblEmpleado;
    protected Label imgSecurity;
    protected Label lblRespuesta;
    protected HtmlGenericControl pError;
    protected Label lblError;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            string host = Request.ServerVariables["SERVER_NAME"];

            // A value is checked only when present; one failing Datos.esTextBoxCorrecto sends the
            // user back to the start page before the session is read.
            if (Request.QueryString["Respuesta"] != null &&
                                            !Datos.esTextBoxCorrecto(Request.QueryString["Respuesta"]))
                Response.Redirect("../default.aspx");

            // If either session value is missing, ToString throws and the catch block below shows
            // the error panel instead.
            this.lblEmpleado.Text = Session["nombre_trabajador"].ToString();

            this.imgEmpleado.ImageUrl = Utilidades.FormatImagen(Session["trabajador"].ToString(), host);

            string pRespuesta = Request.QueryString["Respuesta"];

            if (pRespuesta == "no")
            {
                this.imgSecurity.Text = "<i class='fa fa-shield fa-5x'></i>";
                this.lblRespuesta.Text = Multiidioma.getTextoIdioma(Multiidioma.MSG_RESPUESTA_1, UICulture);
            }
            else if (pRespuesta == "siqz")
            {
                this.imgSecurity.Text = "<i class='fa fa-bar-chart-o fa-5x'></i>";
                this.lblRespuesta.Text = Multiidioma.getTextoIdioma(Multiidioma.MSG_RESPUESTA_2, UICulture);
            }
            else if (pRespuesta == "noqz")
            {
                imgSecurity.Text = "<i class='fa fa-bar-chart-o fa-5x'></i>";
                lblRespuesta.Text = Multiidioma.getTextoIdioma(Multiidioma.MSG_RESPUESTA_3, UICulture);

            }
            else
            {
                this.imgSecurity.Text = "<i class='fa fa-exclamation-triangle fa-5x'></i>";
                this.lblRespuesta.Text = Multiidioma.getTextoIdioma(Multiidioma.MSG_RESPUESTA_4, UICulture);
                // Also reached when Respuesta is absent; a missing CurrentError entry throws here
                // and lands in the catch block.
                this.lblError.Text = Session["CurrentError"].ToString();
                this.pError.Visible = true;
            }
        }
        catch (Exception ex)
        {
            this.imgSecurity.Text = "<i class='fa fa-exclamation-triangle fa-5x'></i>";
            this.lblRespuesta.Text = Multiidioma.getTextoIdioma(Multiidioma.ERROR_RESPUESTA_1, UICulture);
            this.lblError.Text = ex.Message;
            this.pError.Visible = true;
        }
    }
}
