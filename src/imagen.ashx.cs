/*
 * Serves a worker's stored image as the HTTP response body, looked up by the trabajador
 * query-string value in the worker table. The request host name is the key for
 * ConfigComun.getConfigGeneral, which supplies the company prefix and connection string. The query
 * is rewritten by getQuery2015 unless Es2009 holds. Exceptions are logged and not rethrown, so the
 * client receives only what was written before the failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using PortalWebTrabajadores.Classes;

public class imagen : IHttpHandler {

    public void ProcessRequest(HttpContext context) {
        string dominius = HttpContext.Current.Request.Url.Host;
        DataTable tabla = ConfigComun.getConfigGeneral(dominius);
        string empresaNavision = tabla.Rows[0]["empresaNavision"].ToString();
        string strConnectionString;
        SqlConnection conConnection;
        string strSQL;
        DataSet dbs = new DataSet();

        try
        {
            strConnectionString = tabla.Rows[0]["ConectionString"].ToString();

            // A missing value, or one rejected by Datos.esTextBoxCorrecto, redirects to the
            // default page.
            if (context.Request.QueryString["trabajador"] == null || !Datos.esTextBoxCorrecto(context.Request.QueryString["trabajador"]))
            {
                context.Response.Redirect("../default.aspx");
            }
        
            using (conConnection = new SqlConnection(strConnectionString))
            {
                strSQL = "Select * from " + empresaNavision + "$Trabajador] ";
                strSQL = strSQL + "where [Cód_ trabajador]=@Trabajador";
                ConfigComun misConfiguraciones = new ConfigComun();
                strSQL = (misConfiguraciones.Es2009(dominius) ? strSQL : misConfiguraciones.getQuery2015(strSQL));

                SqlDataAdapter apAdapter = new SqlDataAdapter(strSQL, conConnection);
                apAdapter.SelectCommand.Parameters.AddWithValue("@Trabajador", context.Request.QueryString["trabajador"] ?? "");
                SqlCommandBuilder sbSql = new SqlCommandBuilder(apAdapter);
                apAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                conConnection.Open();
                apAdapter.Fill(dbs, "Trabajador");
                context.Response.ContentType = "image/bmp";

                // A NULL image reads as empty text and writes nothing. Stored bytes give non-empty
                // text and are written raw as the body. An unknown worker yields no row, so
                // Rows[0] throws and the error is only logged.
                if (dbs.Tables["Trabajador"].Rows[0]["Imagen"].ToString() != "")
                {
                    context.Response.BinaryWrite((byte[])dbs.Tables["Trabajador"].Rows[0]["Imagen"]);
                }

                dbs = null;

                conConnection.Close();
                conConnection = null;
            }
        }
        catch(Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
        }
    }

    /// <summary>
    /// Returning false makes ASP.NET create a new handler for each request.
    /// </summary>
    public bool IsReusable {
        get {
            return false;
        }
    }
}
