/*
 * Master page code that brands each page for the current domain and shows legal texts in a modal.
 * On the first request it picks the stylesheet, favicon and logos, using the session, web.config
 * and the domain's general configuration row. Three link handlers each set the modal title in the
 * page's UI culture and its body from getTextoLegal, then register a script that opens the panel.
 * Errors are written to the Errores label through txtError and logged.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Classes = PortalWebTrabajadores.Classes;


public partial class MasterPage : System.Web.UI.MasterPage
{
    public string bgdImage = "images/clouds.jpg";

    protected void Page_Load(object sender, EventArgs e)

    {
        // Branding is set only on the first request, not on postbacks.
        if (!IsPostBack)
        {
            try
            {
                // Establecemos valor de css global del portal si es que está configurado en el WEB.CONFIG
                if (Session["css"] == null)
                {
                    cssfile.Attributes.Remove("href");
                    cssfile.Attributes.Add("href", ConfigurationManager.AppSettings["cssfile"]);
                }
                else
                {
                    cssfile.Attributes.Remove("href");
                    cssfile.Attributes.Add("href", Session["css"].ToString());
                }

                // Obtenemos el logo del portal y el del cliente si está configurado
                DataTable dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(Request.ServerVariables["SERVER_NAME"]);
                String strLogotipoPortal = dtConfigGeneral.Rows[0]["logotipoportal"].ToString();
                String strLogotipoObvanor = dtConfigGeneral.Rows[0]["logotipo_obvanor"].ToString();

                // Establecemos estilo para el dominio en caso de que tenga estilo personalizado.
                try
                {
                    // This runs after the session or web.config choice, so a non-empty css column
                    // for the domain overrides both. If the column is missing, the empty catch
                    // keeps the earlier stylesheet.
                    String estiloDominio = "~/css/" + dtConfigGeneral.Rows[0]["cssfile"].ToString();
                    if (dtConfigGeneral.Rows[0]["cssfile"].ToString() != "")
                    {
                        cssfile.Attributes.Remove("href");
                        cssfile.Attributes.Add("href", estiloDominio);
                    }
                }
                catch { }


                // Establecemos el Favicon (1º genérico y si existe compañía le cargamos el suyo)
                String favicon = "~/images/favicon.ico";
                // The favicon is chosen in order: the built-in default, then the web.config
                // "favicon" key, then the domain's favicon column. For example, a key of a.ico and
                // a column of b.ico end as ~/images/b.ico.
                if (ConfigurationManager.AppSettings["favicon"] != null && !String.IsNullOrEmpty(ConfigurationManager.AppSettings["favicon"]))
                {
                    favicon = "~/images/" + ConfigurationManager.AppSettings["favicon"];
                }
                try
                {
                    // If the favicon column is missing, the exception is swallowed and the earlier
                    // choice stands.
                    if (dtConfigGeneral.Rows[0]["favicon"].ToString() != "")
                        favicon = "~/images/" + dtConfigGeneral.Rows[0]["favicon"].ToString();
                }
                catch { }

                favicon_img.Attributes.Add("href", favicon);

                // Cargamos logotipos
                logotipo.ImageUrl = "./images/" + strLogotipoObvanor;
                // Both logo file names come from the configuration row and are appended to the
                // relative ./images/ folder.
                logoPortalTrabajadores.ImageUrl = "./images/" + strLogotipoPortal;

            }
            catch (Exception ex)
            {
                // txtError writes into the Errores label, so the failure appears on the page as
                // well as in the log.
                txtError = "ERROR: " + ex.Message;
                Utilidades.grabarLogErrores(ex);
            }
        }
    }
    /// <summary>
    /// Lets content pages report errors through the master's Errores label without reaching the
    /// control themselves.
    /// </summary>
    public String txtError
    {
        get { return Errores.Text; }
        set { Errores.Text = value; }
    }
    protected void aAvisoLegal_Click(object sender, EventArgs e)
    {
        try
        {
            // The cast assumes the hosting page derives from CommonPage. Otherwise an
            // InvalidCastException is caught below and shown as an error.
            lblPoliticaTitulo.Text = Multiidioma.getTextoIdioma(Multiidioma.AVISO_LEGAL, ((CommonPage)this.Page).UICulture);
            lblPolitica.Text = getTextoLegal(((int)Classes.Enumerados.enumTipoCondicion.AvisoLegal));
            // The script runs on the client after this postback and opens the #pnlPolitica modal
            // holding the title and text just set.
            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "$('#pnlPolitica').modal();", true);
        }
        catch (Exception ex)
        {
            txtError = "ERROR: " + ex.Message;
            Utilidades.grabarLogErrores(ex);
        }
    }
    protected void aPrivacidad_Click(object sender, EventArgs e)
    {
        try
        {
            lblPoliticaTitulo.Text = Multiidioma.getTextoIdioma(Multiidioma.PRIVACIDAD_DATOS, ((CommonPage)this.Page).UICulture);
            lblPolitica.Text = getTextoLegal(((int)Classes.Enumerados.enumTipoCondicion.Privacidad));
            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "$('#pnlPolitica').modal();", true);
        }
        catch (Exception ex)
        {
            txtError = "ERROR: " + ex.Message;
            Utilidades.grabarLogErrores(ex);
        }
    }

    protected void aPolitica_Click(object sender, EventArgs e)
    {
        try
        {
            lblPoliticaTitulo.Text = Multiidioma.getTextoIdioma(Multiidioma.POLITICA_USO, ((CommonPage)this.Page).UICulture);
            // The policy link shows the Cookies condition type.
            lblPolitica.Text = getTextoLegal(((int)Classes.Enumerados.enumTipoCondicion.Cookies));
            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "$('#pnlPolitica').modal();", true);
        }
        catch (Exception ex)
        {
            txtError = "ERROR: " + ex.Message;
            Utilidades.grabarLogErrores(ex);
        }
    }
    /// <summary>
    /// Joins every row of the legal conditions table whose Tipo equals iTipo. Each Texto is
    /// followed by a space, plus a line break when CR is "1". For example, rows ("A", CR 1) and
    /// ("B", CR 0) give "A &lt;br /&gt;B ". The type is inlined as an integer, and row order is
    /// whatever the database returns.
    /// </summary>
    protected string getTextoLegal(int iTipo)
    {
        string strTexto = "";

        DataTable dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(this.Request.ServerVariables["SERVER_NAME"]);

        // These reads happen before the try block, so a missing configuration row throws into the
        // click handler, whose catch reports it.
        string cadenaCon = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();

        string strConsultaSQL;

        DataSet dsTextoLegal = new DataSet();

        try
        {
            strConsultaSQL = "Select " + empresaNavision + "$Condiciones legales portal web].* ";
            strConsultaSQL += "from " + empresaNavision + "$Condiciones legales portal web] ";
            strConsultaSQL += "where " + empresaNavision + "$Condiciones legales portal web].[Tipo] = " + iTipo.ToString();

            SqlDataAdapter sqlDataAdapterTextoLegal = new SqlDataAdapter(strConsultaSQL, cadenaCon);

            sqlDataAdapterTextoLegal.Fill(dsTextoLegal, "CondicionesLegales");

            foreach (DataRow dr in dsTextoLegal.Tables["CondicionesLegales"].Rows)
            {
                strTexto = strTexto + dr["Texto"].ToString() + " ";
                if (dr["CR"].ToString() == "1")
                    strTexto += "<br />";
            }

            return strTexto;
        }
        catch (Exception ex)
        {
            // The error is shown and an empty body is returned. The calling handler then still
            // opens the modal, with an empty text.
            txtError = "ERROR: " + ex.Message;
            Utilidades.grabarLogErrores(ex);
            return "";
        }
    }
}
