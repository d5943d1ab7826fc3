/*
 * Downloads page for logged-in workers. On the first request it fills the classification and
 * subclassification filters for the current domain and sets the grid's data keys. Changing the
 * classification reloads the subclassifications, and filtering rebinds the grid. Each data row is
 * made clickable as a select postback. getEmpresa returns a company name for a code, or a blank
 * when the code is the worker's own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Classes = PortalWebTrabajadores.Classes;

public partial class MemberPages_descargas : CommonMemberPage
{
    protected MemberPages_MasterPage mp;
    /// <summary>
    /// Set from UICulture through getLanguageCulture on the first request. On postbacks it keeps
    /// "es".
    /// </summary>
    protected string strLang = "es";

    protected void Page_Load(object sender, EventArgs e)

    {
        mp = (MemberPages_MasterPage)Master;
        String dominius = Request.ServerVariables["SERVER_NAME"];
        // Reading Rows[0] here, outside any try block, throws if the domain has no configuration
        // row.
        String sCadenaConexion = Classes.ConfigComun.getConfigGeneral(dominius).Rows[0]["ConectionString"].ToString();
        // The domain is stored in the session on every request, postbacks included.
        Session["dominius"] = dominius;

        if (!IsPostBack)
        {
            try
            {
                strLang = CommonPage.getLanguageCulture(UICulture);
                //Ponemos unos valores por defecto a los DropDownList de las
                //clasificciones y subclasificaciones del filtro del datagrid.
                Filtros.cargarCodigosClasificacion(filtroClasificacion, dominius);
                // Subclassifications are loaded after the classifications, so SelectedValue
                // reflects the list just filled.
                Filtros.cargarSubclasificaciones(filtroSubclasificacion, filtroClasificacion.SelectedValue, dominius);

                string[] keys = new string[2];
                keys[0] = Utilidades.GetReservadas("Nº entrada", Request.ServerVariables["SERVER_NAME"]);
                keys[1] = Utilidades.GetReservadas("Nº", Request.ServerVariables["SERVER_NAME"]);
                // The grid's keys are the entry-number and number column names as returned by
                // GetReservadas for this domain.
                gvDescargas.DataKeyNames = keys;

            }
            catch (NullReferenceException)
            {
                // A NullReferenceException in this setup sends the user back to the login page.
                Response.Redirect("../default.aspx");
            }
            catch (Exception ex)
            {
                mp.txtError = "ERROR: " + ex.Message;
                Utilidades.grabarLogErrores(ex);
            }
        }
        
    }
    //Devuelve en nombre de la empresa según el código que se le pase como parámetro
    protected string getEmpresa(string cliente)
    {
        try
        {
            // If Session["trabajador"] is null, ToString throws and the catch redirects to the
            // login page. A code equal to the worker's own gives an empty name.
            if (cliente == Session["trabajador"].ToString())
                return("");
            else
                return Empresas.getNombreEmpresa(cliente, Request.ServerVariables["SERVER_NAME"]);
        }
        catch (Exception ex)
        {
            // Response.Redirect with a single argument ends the response by throwing, so the
            // return below it is normally not reached.
            Response.Redirect("../default.aspx");
            return "";
        }
    }


    //Para hacer clicable toda la línea del Gridview
    protected void gv_RowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Clicking anywhere on the row posts "Select$" plus the row index to the grid, as its
            // select button would. For example, the third row sends Select$2.
            e.Row.Attributes["OnClick"] =
                          Page.ClientScript.GetPostBackClientHyperlink(gvDescargas,
                                                                   "Select$" + e.Row.RowIndex);
        }
    }

    //Actualiza las subclasificaciones del filtro según la clasificación seleccionada.
    protected void cambiaSubclavesFiltro(object sender, EventArgs e)
    {
        try
        {
            String dominius = Request.ServerVariables["SERVER_NAME"];
            Filtros.cargarSubclasificaciones(filtroSubclasificacion, filtroClasificacion.SelectedValue, dominius);
        }
        catch (Exception ex)
        {
            mp.txtError = "ERROR: " + ex.Message;
            Utilidades.grabarLogErrores(ex);
        }
    }

    protected void filtrarDocumentos(object sender, EventArgs e)
    {
        // Rebinding makes the grid fetch its rows again after the filter controls change.
        this.gvDescargas.DataBind();

    }
    protected void gvDescargas_PageIndexChanged(object sender, EventArgs e)
    {
        // Clearing the selection on a page change stops the old index from selecting a different
        // row on the new page.
        gvDescargas.SelectedIndex = -1;
    }

    
}
