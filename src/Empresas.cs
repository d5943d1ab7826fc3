/*
 * Looks up a company's display name from its company code in the database configured for a domain.
 * getNombreEmpresa reads the connection string and table prefix from the domain's general
 * configuration row. It builds a parameterised SELECT on the labour company table and rewrites it
 * with getQuery2015 unless the domain is flagged by Es2009. It returns the first matching name,
 * and any failure in the query is logged and gives an empty string.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Classes = PortalWebTrabajadores.Classes;

public class Empresas
{
    private readonly string cadenaCon;
    private readonly string empresaNavision;

    public Empresas()
    {
        cadenaCon = "";
        empresaNavision = "";
    }

    /// <summary>
    /// Devuelve el nombre de la empresa pasada como parámetro.
    /// </summary>
    /// <param name="empresa">código de empresa del que se quiere obtener el nombre</param>
    /// <param name="dominius">url del dominio</param>
    /// <returns>String con el nombre de la empresa</returns>
    public static string getNombreEmpresa(string empresa, string dominius)
    {
        DataTable dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);
        // Rows[0] is read before the try block, so a domain with no configuration row throws to
        // the caller instead of being logged here.
        string cadenaCon = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();

        SqlDataAdapter sqlDataAdapterEmpresa;
        string strConsultaSQL;
        DataSet dsEmpresa = new DataSet();

        strConsultaSQL = "Select [Denominacion empresa] ";
        strConsultaSQL += "from " + empresaNavision + "$Empresa Laboral] ";
        strConsultaSQL += "where [Cod_ empresa] = @empresa";
        Classes.ConfigComun comun = new Classes.ConfigComun();
        // This is the same schema switch the other lookups use: Es2009 keeps the text as written,
        // otherwise the getQuery2015 form is sent.
        strConsultaSQL = comun.Es2009(dominius) ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);

        try
        {
            sqlDataAdapterEmpresa = new SqlDataAdapter(strConsultaSQL, cadenaCon);
            // A null code is bound as an empty string rather than as a null parameter value.
            sqlDataAdapterEmpresa.SelectCommand.Parameters.AddWithValue("@empresa", empresa ?? "");

            sqlDataAdapterEmpresa.Fill(dsEmpresa, "NombreEmpresa");

            // When no row matches, Rows[0] throws, and the catch below turns that into an empty
            // name.
            return dsEmpresa.Tables["NombreEmpresa"].Rows[0]["Denominacion empresa"].ToString();
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            return "";
        }
    }
}
