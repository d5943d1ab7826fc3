/*
 * Fills the download page's filter drop-down lists from the company's annex classification table.
 * Every list starts with an "all" entry whose value is empty. The first method lists each distinct
 * code. The second lists the sub-keys and descriptions of one chosen code. Both go through cargar,
 * which puts empresaNavision into {0}, adapts the query with getQuery2015 when the domain is not
 * 2009, and binds @codigo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using PortalWebTrabajadores.Classes;

/// <summary>
/// Carga los desplegables de filtro de la página de descargas desde [Códigos clasificación anexos].
/// </summary>
public static class Filtros
{
    public static void cargarCodigosClasificacion(DropDownList ddl, string dominius)
    {
        // The code column is selected twice, so each item shows the code as its text and also uses
        // it as its value.
        cargar(ddl, "select distinct [Código], [Código] from {0}$Códigos clasificación anexos] where [Labor] = 1 and [Obvanor] = 1 order by [Código]", "", dominius);
    }

    public static void cargarSubclasificaciones(DropDownList ddl, string clasificacion, string dominius)
    {
        // An empty classification, which is the "all" entry's value, leaves the sub-list with only
        // the "all" entry and runs no query.
        if (string.IsNullOrEmpty(clasificacion))
            cargar(ddl, null, null, dominius);
        else
            cargar(ddl, "select [Sub clave], [Descripción] from {0}$Códigos clasificación anexos] where [Código] = @codigo and [Sub clave] <> '' and [Labor] = 1 and [Obvanor] = 1 order by [Sub clave]", clasificacion, dominius);
    }

    private static void cargar(DropDownList ddl, string consulta, string codigo, string dominius)
    {
        // The list is cleared first, so calling this again replaces the items instead of appending
        // to them.
        ddl.Items.Clear();
        ddl.Items.Add(new ListItem(Multiidioma.getTextoIdioma(Multiidioma.SELECTOR_TODAS, System.Globalization.CultureInfo.CurrentUICulture.DisplayName), ""));
        if (consulta == null)
            return;

        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(dominius);
        string strConsultaSQL = string.Format(consulta, dtConfigGeneral.Rows[0]["empresaNavision"].ToString());
        ConfigComun comun = new ConfigComun();
        strConsultaSQL = comun.Es2009(dominius) ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);

        DataTable dt = new DataTable();
        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(strConsultaSQL, dtConfigGeneral.Rows[0]["ConectionString"].ToString());
        sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@codigo", codigo);
        sqlDataAdapter.Fill(dt);
        // Column 1 becomes the visible text and column 0 becomes the value.
        foreach (DataRow dr in dt.Rows)
            ddl.Items.Add(new ListItem(dr[1].ToString(), dr[0].ToString()));
    }
}
