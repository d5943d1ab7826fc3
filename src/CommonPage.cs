/*
 * Base page that picks each request's languages before controls load. InitializeCulture takes a
 * code from the lng query value, or keeps Session["idioma"], or fills it from the current UI
 * culture's display name. It then applies that code through the hiding UICulture property, which
 * sets the thread's UI culture and reads back its display name. The static helpers map such
 * display names back to codes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class CommonPage : System.Web.UI.Page
{
    protected override void InitializeCulture()
    {
        try
        {
            if (Request.QueryString["lng"] != null)
            {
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
                if (Session["idioma"] == null)
                {
                    // Page is a Page-typed reference, so this reads the base Page.UICulture, not
                    // the property declared below.
                    Session["idioma"] = getUICultureAbreviation(Page.UICulture);
                }
            }
            UICulture = Session["idioma"].ToString();

            base.InitializeCulture();
        }
        catch (NullReferenceException)
        {
            // Any NullReferenceException here, such as a null Session["idioma"] or a null name
            // passed to getUICultureAbreviation, ends in a redirect instead of an error.
            Response.Redirect("../default.aspx");
        }
    }


    /// <summary>
    /// La cultura de interfaz como la trata ASP.NET: "en" da la cultura neutra y el nombre que se lee es
    /// su DisplayName ("English", "Catalan"), que es lo que espera Multiidioma. Mono daría "en-US" y su código.
    /// </summary>
    public new string UICulture
    {
        get { return System.Globalization.CultureInfo.CurrentUICulture.DisplayName; }
        set { System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(value); }
    }

    #region •| Métodos |•

    /// <summary>
    /// Compares the lower-cased name: "Catalan" gives "ca" and "English" gives "en", while any
    /// other name, such as "Français", gives "es".
    /// </summary>
    public static string getUICultureAbreviation(string pIdioma)
    {
        switch (pIdioma.ToLower())
        {
            case "español":
                return "es";
            case "español (españa)":
                return "es";
            case "catalan":
                return "ca";
            case "english":
                return "en";
            default:
                return "es";
        }
    }

    /// <summary>
    /// Same mapping as getUICultureAbreviation, except English yields the specific culture "en-GB";
    /// unknown names also give "es".
    /// </summary>
    public static string getLanguageCulture(string pIdioma)
    {
        switch (pIdioma.ToLower())
        {
            case "español"://espanyol
                return "es";
            case "español (españa)"://spain spanish
                return "es";
            case "catalan"://catala
                return "ca";
            case "english"://english
                return "en-GB";
            default:
                return "es";
        }
    }

    #endregion
}
