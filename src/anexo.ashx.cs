/*
 * Streams a stored attachment to the worker in session as a download. It reads one configuration
 * row for the request host and checks the "anexo" query value. It then loads the matching
 * attachment row and writes its bytes from one of three sources: the row's own "Anexo" column, an
 * FTPS server, or a file share read under Windows impersonation. Column names pass through
 * GetConverted, which can rewrite them per host. Failures are logged through
 * Utilidades.grabarLogErrores.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Security.Principal;

/// <summary>
/// The session interfaces make context.Session available, which the handler needs to read the
/// "trabajador" code.
/// </summary>
public class anexo : IHttpHandler, System.Web.SessionState.IReadOnlySessionState,
System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Runs everything for one request: config lookup, validation, query building, database fill,
    /// then the byte source chosen by storage type and access mode.
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
        string select = "";
        string numAnexo = "";
        string codTrabajador = "";
        SqlConnection conexion;

        System.Data.DataSet objDS = new System.Data.DataSet();
        // The host name is the key for both the configuration lookup and the column-name
        // conversion in GetConverted.
        string dominius = System.Web.HttpContext.Current.Request.Url.Host;

        // Only row 0 of the configuration is read. These reads sit outside both try blocks, so an
        // empty table or missing column is not logged by this handler.
        DataTable dtConfigGeneral = PortalWebTrabajadores.Classes.ConfigComun.getConfigGeneral(dominius);
        string strConection = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        string NombreEmpresaNav = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();
        string AnexosDirectorio = dtConfigGeneral.Rows[0]["anexos"].ToString();
        string AdjuntosDirectorio = dtConfigGeneral.Rows[0]["adjuntos"].ToString();

        string tipoAccesoFicheros = dtConfigGeneral.Rows[0]["tipoAccesoFicheros"].ToString();
        string rutaFTPAnexos = dtConfigGeneral.Rows[0]["servidorFTPAnexos"].ToString();
        string userFTP = dtConfigGeneral.Rows[0]["ftpUser"].ToString();
        string passFTP = dtConfigGeneral.Rows[0]["ftpPassword"].ToString();
        string Impersonation = dtConfigGeneral.Rows[0]["Impersonation"].ToString();
        string netUser = dtConfigGeneral.Rows[0]["netUser"].ToString();
        string netDomain = dtConfigGeneral.Rows[0]["netDomain"].ToString();
        string netPassword = dtConfigGeneral.Rows[0]["netPassword"].ToString();

        try
        {
            // The value must pass both the Datos text check and the number check before it is
            // used. Otherwise the request is sent to the default page.
            if (context.Request.QueryString["anexo"] == null ||
            !Datos.esTextBoxCorrecto(context.Request.QueryString["anexo"]))
            {
                context.Response.Redirect("../default.aspx");
            }

            if (!Datos.esNumCorrecto(context.Request.QueryString["anexo"]))
            {
                context.Response.Redirect("../default.aspx");
            }

            numAnexo = context.Request.QueryString["anexo"];
            // If the session has no "trabajador" entry, ToString throws. The catch below then logs
            // the error and redirects.
            codTrabajador = context.Session["trabajador"].ToString();

            // The table name is the company prefix plus "$Anexos". The number and worker code are
            // bound as parameters. A row matches when its number equals the request and its worker
            // code is either the current worker or empty, so rows with an empty code are returned
            // to any worker.
            select = "select " + NombreEmpresaNav + "$Anexos" + "].* ";
            select = select + "from " + NombreEmpresaNav + "$Anexos" + "] ";
            select = select + "where " + NombreEmpresaNav + "$Anexos" + "].[" + GetConverted(dominius, "Nº") + "] = @anexo and ";
            select = select + "(" + NombreEmpresaNav + "$Anexos" + "].[Cod_ trabajador] = @trabajador or ";
            select = select + NombreEmpresaNav + "$Anexos" + "].[Cod_ trabajador] = '')";
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            context.Response.Redirect("../default.aspx");
        }

        // Errors from here on are only logged, and nothing is written to the response.
        try
        {
            using (conexion = new SqlConnection(strConection))
            {
                SqlDataAdapter objComando = new SqlDataAdapter(select, conexion);
                objComando.SelectCommand.Parameters.AddWithValue("@anexo", numAnexo);
                objComando.SelectCommand.Parameters.AddWithValue("@trabajador", codTrabajador);
                SqlCommandBuilder objCommandBuilder = new SqlCommandBuilder(objComando);
                objComando.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                conexion.Open();
                // Only Rows[0] is used below. If no row matches, the first access throws, which
                // lands in the outer catch.
                objComando.Fill(objDS, "Anexos");

                string sFichero;
                // An empty customer code marks an unclassified file, stored under NOCLASIF;
                // otherwise storage type "1" keeps only the last folder of the stored path, so
                // "C:\Docs\Cli42" becomes "\Cli42". Storage type "0" ignores this value and
                // rebuilds the name below.
                if (objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Cód_ cliente")].ToString() == "")
                    sFichero = "\\NOCLASIF\\" + objDS.Tables["Anexos"].Rows[0]["Nombre archivo en disco"].ToString() + "." + objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Extensión archivo")].ToString().ToLower();
                else if (objDS.Tables["Anexos"].Rows[0]["Tipo almacenamiento"].ToString() == "1")
                    sFichero = "\\" + objDS.Tables["Anexos"].Rows[0]["Ruta archivo"].ToString().Substring(objDS.Tables["Anexos"].Rows[0]["Ruta archivo"].ToString().LastIndexOf("\\")) + "\\" + objDS.Tables["Anexos"].Rows[0]["Nombre archivo en disco"].ToString() + "." + objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Extensión archivo")].ToString().ToLower();
                else
                    sFichero = "";

                // The bytes come straight from the row. The download name is the requested number
                // plus the lowercase extension, so anexo=125 with extension "PDF" gives "125.pdf".
                if (objDS.Tables["Anexos"].Rows[0]["Tipo almacenamiento"].ToString() == "0")
                {
                    sFichero = context.Request.QueryString["anexo"] + "." + objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Extensión archivo")].ToString().ToLower();
                    context.Response.Clear();
                    context.Response.AddHeader("Content-Disposition", "attachment; filename=" + sFichero);
                    context.Response.ClearContent();
                    // ClearHeaders drops the Content-Disposition added just above, so only the
                    // second one below reaches the client.
                    context.Response.ClearHeaders();
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.AddHeader("Content-Disposition", "attachment;filename=" + sFichero);
                    context.Response.BinaryWrite((byte[])objDS.Tables["Anexos"].Rows[0]["Anexo"]);
                }
                else
                {
                    // The access mode comparison ignores case. When the FTPS server path is empty,
                    // nothing is written at all.
                    if (tipoAccesoFicheros != null && tipoAccesoFicheros.ToUpper().Equals("FTPS"))
                    {
                        if (rutaFTPAnexos != null && !string.IsNullOrEmpty(rutaFTPAnexos))
                        {
                            // The FTP path is rebuilt here. Unclassified files go under
                            // "NOCLASIF/" with a forward slash. Others keep the last folder of the
                            // stored path, joined to the file name with a backslash.
                            if (objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Cód_ cliente")].ToString() == "")
                                sFichero = "NOCLASIF/" + objDS.Tables["Anexos"].Rows[0]["Nombre archivo en disco"].ToString() + "." + objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Extensión archivo")].ToString().ToLower();
                            else
                                sFichero = objDS.Tables["Anexos"].Rows[0]["Ruta archivo"].ToString().Substring(objDS.Tables["Anexos"].Rows[0]["Ruta archivo"].ToString().LastIndexOf("\\")) + "\\" + objDS.Tables["Anexos"].Rows[0]["Nombre archivo en disco"].ToString() + "." + objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Extensión archivo")].ToString().ToLower();

                            // The URI is the configured server path, a slash, then the relative
                            // path built above.
                            Uri newUri = new Uri(rutaFTPAnexos + "/" + sFichero);
                            MemoryStream ms = new MemoryStream();
                            // The helper fills ms by reference. When it returns false, the handler
                            // stops with an empty response.
                            if (!Utilidades.DisplayFileFromServer(newUri, userFTP, passFTP, ref ms))
                                return;

                            // The stream is rewound and copied into an array of its full length.
                            // The count returned by Read becomes the Content-length.
                            byte[] contenido = new byte[ms.Length];
                            ms.Position = 0;
                            long dataLength = ms.Read(contenido, 0, (int)ms.Length);
                            if (ms != null) ms.Close();

                            context.Response.Clear();
                            context.Response.ClearContent();
                            context.Response.ClearHeaders();
                            context.Response.ContentType = "application/octet-stream";
                            // This header has no "attachment" token and uses the stored disk name
                            // rather than the requested number.
                            context.Response.AddHeader("Content-Disposition", "filename=" + objDS.Tables["Anexos"].Rows[0]["Nombre archivo en disco"].ToString() + "." + objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Extensión archivo")].ToString().ToLower());
                            context.Response.AddHeader("Content-length", dataLength.ToString());
                            context.Response.BinaryWrite(contenido);
                        }
                    }
                    else
                    {
                        // In the file-share branch, the path is the attachments directory plus the
                        // sFichero computed earlier. For example, "D:\Anexos" plus
                        // "\Cli42\inf.pdf" gives "D:\Anexos\Cli42\inf.pdf".
                        context.Response.Clear();
                        context.Response.AddHeader("Content-Disposition", "attachment; filename=" + objDS.Tables["Anexos"].Rows[0]["Nombre archivo en disco"].ToString() + "." + objDS.Tables["Anexos"].Rows[0][GetConverted(dominius, "Extensión archivo")].ToString().ToLower());

                        string fullPath = AnexosDirectorio + sFichero;
                        FileStream MyFileStream;
                        WindowsImpersonationContext impersonationContext;
                        
                        // The "crossdomain" check ignores case. Both impersonation calls receive
                        // the same user, domain and password from configuration.
                        if (Impersonation != null && Impersonation.ToLower().Equals("crossdomain"))
                        {
                            impersonationContext = RecursosRed.impersonateRemoteValidUser(netUser, netDomain, netPassword);
                        }
                        else
                        {
                            impersonationContext = RecursosRed.impersonateValidUser(netUser, netDomain, netPassword);
                        }

                        try
                        {
                            // With no directory configured, sFichero is resolved relative to the
                            // application through Server.MapPath.
                            if (AnexosDirectorio == null || AnexosDirectorio.Equals(""))
                            {
                                MyFileStream = new FileStream(context.Server.MapPath(sFichero), FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                MyFileStream = new FileStream(fullPath, FileMode.Open, FileAccess.Read);
                            }

                            // The whole file is loaded into memory, and its length is cast to int
                            // for the read.
                            Byte[] contenido = new Byte[MyFileStream.Length];

                            long dataLength = MyFileStream.Read(contenido, 0, (int)MyFileStream.Length);

                            MyFileStream.Close();

                            context.Response.ClearContent();
                            context.Response.ClearHeaders();
                            context.Response.ContentType = "application/octet-stream";
                            // Spaces become underscores in the download name; this header replaces the
                            // one set before the impersonation.
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=" + Path.GetFileName(sFichero.Replace(' ', '_')));
                            context.Response.AddHeader("Content-length", dataLength.ToString());
                            context.Response.BinaryWrite(contenido);
                        }
                        finally
                        {
                            // Undone also when opening or reading the file throws.
                            RecursosRed.undoImpersonation(impersonationContext);
                        }
                    }
                }
                // The using block also disposes the connection when an exception skips these
                // lines.
                objDS = null;
                conexion.Close();
                conexion = null;
            }
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
        }
    }
    /// <summary>
    /// Returns the column name unchanged when Es2009 is true for the host, and otherwise the result
    /// of getQuery2015. A new ConfigComun is created on every call, so each column lookup runs
    /// Es2009 again.
    /// </summary>
    private static string GetConverted(string dominius, string cadena)
    {
        PortalWebTrabajadores.Classes.ConfigComun consulta = new PortalWebTrabajadores.Classes.ConfigComun();

        if (consulta.Es2009(dominius) == false)
        {
            return consulta.getQuery2015(cadena);
        }
        else
        {
            return cadena;
        };
    }

    /// <summary>
    /// Returning false makes ASP.NET create a new handler instance for each request.
    /// </summary>
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
