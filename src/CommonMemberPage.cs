/*
 * Sets the culture for pages that may have a logged-in user. A lng query value sets both the
 * formatting culture and the session language. Otherwise, the user's stored setting, looked up
 * with the server name, replaces the session language. It then runs CommonPage's
 * InitializeCulture, which applies the same lng switch again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class CommonMemberPage : CommonPage
{
    protected override void InitializeCulture()
    {
        try
        {
            if (Request.QueryString["lng"] != null)
            {
                // Unrecognised codes fall back to Spanish: lng=FR becomes "fr", hits default, and
                // stores "es" with es-ES.
                switch (Request.QueryString["lng"].ToLower())
                {
                    case "es":
                        Session["idioma"] = "es";
                        Culture = "es-ES";
                        break;
                    case "ca":
                        Session["idioma"] = "ca";
                        Culture = "ca-ES";
                        break;
                    case "en":
                        Session["idioma"] = "en";
                        Culture = "en-GB";
                        break;
                    default:
                        Session["idioma"] = "es";
                        Culture = "es-ES";
                        break;
                }
            }
            else
            {
                string dominius = Request.ServerVariables["SERVER_NAME"];
                //si hay usuario en sesión se le pone la cultura UI en base a su configuración.
                if (Session["usuario"] != null){ 
                    Session["idioma"] = getUICultureAbreviation(Usuarios.getUICultureUserCfg(Session["usuario"].ToString(), Page.UICulture, dominius));
                }
            }

            // If neither branch set Session["idioma"], ToString throws NullReferenceException and
            // the catch sends the browser to ../default.aspx.
            UICulture = Session["idioma"].ToString();

            base.InitializeCulture();
        }
        catch (NullReferenceException)
        {
            Response.Redirect("../default.aspx");
        }
    }
}
