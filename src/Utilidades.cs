/*
 * Static helpers shared by the portal pages. The logging pair looks up the settings row for the
 * current request's host through ConfigComun and appends entries to the file that row names. Other
 * methods turn stored codes and numbers into display text, choose a worker's photo URL, and
 * download a file over FTP with TLS into memory. They also adapt SQL text to the domain's database
 * by calling Es2009 and getQuery2015, which costs database round trips on every call.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Hosting;
using PortalWebTrabajadores.Classes;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

public static class Utilidades
{
    #region Log Errores
    /// <summary>
    /// Appends an exception's details to the log file named in the logErrores column of the host's
    /// settings row, with the path resolved through MapPath. It needs an active HTTP request, since
    /// the host comes from HttpContext.Current, and a missing settings row throws. Failures are
    /// rethrown, so a logging error escapes even from callers that catch and log, such as
    /// DisplayFileFromServer.
    /// </summary>
    public static void grabarLogErrores(Exception excepcion)
    {
        try
        {
            DataTable dt;
            dt = ConfigComun.getConfigGeneral(HttpContext.Current.Request.Url.Host);

            // A DBNull column is not null here, but its ToString() is "", so the second test is
            // what skips logging when no path is configured.
            if (dt.Rows[0]["logErrores"] != null && dt.Rows[0]["logErrores"].ToString ()!="")
            {
                StringBuilder sbLogFile = new StringBuilder();
                String auxPath = String.Empty;
                auxPath = HostingEnvironment.MapPath(dt.Rows[0]["logErrores"].ToString());

                sbLogFile.Append(auxPath);

                // File.AppendText creates the file when it does not exist, but the directory must
                // already exist.
                using (StreamWriter swLogFile = File.AppendText(sbLogFile.ToString()))
                {
                    swLogFile.WriteLine("~~~~~~~~~~~~~~~~ Exception ~~~~~~~~~~~~~~~~");
                    swLogFile.WriteLine("    Fecha: " + System.DateTime.Now.ToString());
                    swLogFile.WriteLine("    Data: " + excepcion.Data);
                    swLogFile.WriteLine("    Message: " + excepcion.Message);
                    swLogFile.WriteLine("    Source: " + excepcion.Source);
                    swLogFile.WriteLine("    TargetSite: " + excepcion.TargetSite);
                    swLogFile.WriteLine("    StackTrace: " + excepcion.StackTrace);

                    swLogFile.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
                    swLogFile.WriteLine("");
                    swLogFile.Close();
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Writes a free-text message in the same file and block layout as grabarLogErrores, under the
    /// same "Exception" header, with the same preconditions and rethrow behaviour.
    /// </summary>
    public static void grabarLog(string message)
    {
        try
        {
            DataTable dt;
            dt = ConfigComun.getConfigGeneral(HttpContext.Current.Request.Url.Host);

            if (dt.Rows[0]["logErrores"] != null && dt.Rows[0]["logErrores"].ToString () !="")
            {
               
                StringBuilder sbLogFile = new StringBuilder();
                String auxPath = String.Empty;
                auxPath = HostingEnvironment.MapPath(dt.Rows[0]["logErrores"].ToString ());

                sbLogFile.Append(auxPath);

                using (StreamWriter swLogFile = File.AppendText(sbLogFile.ToString()))
                {
                    swLogFile.WriteLine("~~~~~~~~~~~~~~~~ Exception ~~~~~~~~~~~~~~~~");
                    swLogFile.WriteLine("    Fecha: " + System.DateTime.Now.ToString());
                    swLogFile.WriteLine("    Message: " + message);
                    swLogFile.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
                    swLogFile.WriteLine("");
                    swLogFile.Close();
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    #endregion
   
    #region CONTROL FECHAS
    /// <summary>
    /// Only this exact text becomes empty. The same date written any other way, such as with a time
    /// part or in another format, is returned unchanged.
    /// </summary>
    public static String getFecha(String fecha)
    {
        if (fecha == "01/01/1753")
            return "";
        else
            return fecha;
    }
    #endregion CONTROL FECHAS

    #region Obtener mes y tipo de cálculo
    /// <summary>
    /// Month numbers "1".."12" map to the texts ENERO..DICIEMBRE. The value must be exact, so "01" or " 1"
    /// gives an empty string.
    /// </summary>
    public static String getNombreMes(String mes,string pLanguage)
    {
        // A null month also falls to the default branch and gives an empty string.
        switch (mes)
        {
            case "1":
                return Multiidioma.getTextoIdioma(Multiidioma.ENERO, pLanguage);
            case "2":
                return Multiidioma.getTextoIdioma(Multiidioma.FEBRERO, pLanguage);
            case "3":
                return Multiidioma.getTextoIdioma(Multiidioma.MARZO, pLanguage);
            case "4":
                return Multiidioma.getTextoIdioma(Multiidioma.ABRIL, pLanguage);
            case "5":
                return Multiidioma.getTextoIdioma(Multiidioma.MAYO, pLanguage);
            case "6":
                return Multiidioma.getTextoIdioma(Multiidioma.JUNIO, pLanguage);
            case "7":
                return Multiidioma.getTextoIdioma(Multiidioma.JULIO, pLanguage);
            case "8":
                return Multiidioma.getTextoIdioma(Multiidioma.AGOSTO, pLanguage);
            case "9":
                return Multiidioma.getTextoIdioma(Multiidioma.SEPTIEMBRE, pLanguage);
            case "10":
                return Multiidioma.getTextoIdioma(Multiidioma.OCTUBRE, pLanguage);
            case "11":
                return Multiidioma.getTextoIdioma(Multiidioma.NOVIEMBRE, pLanguage);
            case "12":
                return Multiidioma.getTextoIdioma(Multiidioma.DICIEMBRE, pLanguage);
            default:
                return "";
        }

    }

    /// <summary>
    /// Payroll-type codes are sparse: 3, 5 and 8 have no name. The text DIFERENCIAS is skipped, so "2"
    /// maps to FINIQUITO. Unknown codes give an empty string.
    /// </summary>
    public static String getTipoCalculo(String tipoCalculo, string pLanguage)
    {
        // A null code falls to the default branch, like any unlisted one.
        switch (tipoCalculo)
        {
            case "0":
                return Multiidioma.getTextoIdioma(Multiidioma.NOMINA, pLanguage);
            case "1":
                return Multiidioma.getTextoIdioma(Multiidioma.PAGA_EXTRA, pLanguage);
            case "2":
                return Multiidioma.getTextoIdioma(Multiidioma.FINIQUITO, pLanguage);
            case "4":
                return Multiidioma.getTextoIdioma(Multiidioma.PAGA_RETROACTIVA, pLanguage);
            case "6":
                return Multiidioma.getTextoIdioma(Multiidioma.DIFERENCIAS_NOMINA, pLanguage);
            case "7":
                return Multiidioma.getTextoIdioma(Multiidioma.DIFERENCIAS_PAGA_EXTRA, pLanguage);
            case "9":
                return Multiidioma.getTextoIdioma(Multiidioma.SALARIO_TRAMITACION, pLanguage);
            default:
                return "";
        }

    }
    #endregion
    
    #region Gestión de cantidades con formato decimal
    /// <summary>
    /// Formatea el campo que recibe por parámetros
    /// </summary>
    /// <param name="pValor">campo a formatear</param>
    /// <returns>retorna el campo pasado a un cadena de texto con formato decimal</returns>
    public static String ponFormatoDecimal(String pValor)
    {
        // The format has three sections. Positives look like 1,234.50, negatives appear in
        // parentheses without a minus sign (-1234.5 becomes (1,234.50)), and zero becomes a single
        // space. Parsing and separators follow the current culture, and text that is not a number,
        // or null, throws.
        return String.Format("{0:#,##0.00;(#,##0.00); }", Decimal.Parse(pValor));
    }
    #endregion Gestión de cantidades con formato decimal

    #region Imagenes de trabajadores
    /// <summary>
    /// Returns a URL for the worker's photo: the imagen.ashx handler when the worker row has a
    /// non-empty Imagen column, otherwise the placeholder image. The settings lookup and Es2009 run
    /// outside the try, so a missing settings row or an unreachable database throws instead of
    /// returning the placeholder.
    /// </summary>
    public static String FormatImagen(String idTrabajador,string dominius)
    {
        DataSet ds = new DataSet();
        string conexion;
        

        DataTable dt;
        dt = ConfigComun.getConfigGeneral(dominius);
        conexion = dt.Rows[0]["ConectionString"].ToString();
        string strSQL;
        // The company name is expected to start with "[", so this builds a bracketed name such as
        // [Empresa$Trabajador]; SetConfig stores it that way.
        strSQL = "Select * from " + dt.Rows[0]["empresaNavision"].ToString() + "$" + "Trabajador] ";
        strSQL=strSQL+"where [Cód_ trabajador]=@idTrabajador";

        ConfigComun config = new ConfigComun();
        // On databases without the accented table, the whole query goes through getQuery2015. That
        // rewrites the worker-code column and any accented letters in the company name without
        // accents.
        strSQL = (config.Es2009(dominius)) ? strSQL : config.getQuery2015(strSQL);


        try
        {
            SqlCommand sqlCmd = new SqlCommand(strSQL, new SqlConnection(conexion));
            sqlCmd.Parameters.AddWithValue("@idTrabajador", (object)idTrabajador ?? DBNull.Value);
            SqlDataAdapter sqlAdp = new SqlDataAdapter(sqlCmd);

            sqlAdp.Fill(ds, "Imagen");
            // A missing row and a DBNull or empty Imagen both lead to the placeholder, since
            // DBNull's ToString() is "".
            if (ds.Tables["Imagen"].Rows.Count > 0 && ds.Tables["Imagen"].Rows[0]["Imagen"].ToString() != "")
                return "imagen.ashx?trabajador=" + idTrabajador;
            else
                return "../images/sinfoto.jpg";
        }
        catch
        {
            return "../images/sinfoto.jpg";
        }

    }

    /// <summary>
    /// Downloads the file at an ftp URI over TLS into a new MemoryStream assigned to mStream and
    /// returns true. It returns false for a non-ftp scheme or for any failure, which is logged. The
    /// stream's position is left at its end after writing, so readers must rewind it or use
    /// ToArray. After a failure part-way through the transfer, mStream already holds the partial
    /// data.
    /// </summary>
    public static bool DisplayFileFromServer(Uri serverUri, String user, String password, ref System.IO.MemoryStream mStream)
    {
        // The check is a prefix match, so only schemes beginning with "ftp" pass, and mStream is
        // left untouched when it fails.
        if (!serverUri.Scheme.ToLower().StartsWith(Uri.UriSchemeFtp.ToLower()))
            return false;

        // Create an FtpWebRequest object with the specified URI. The  
        // scheme is validated to be 'ftp'.  
        FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(serverUri);

        ftpRequest.EnableSsl = true;

       

        // When the certificadoSSL appSetting is present, its value is loaded as a certificate file
        // and offered to the server as a client certificate.
        if (ConfigurationManager.AppSettings["certificadoSSL"] != null)
        {
            X509Certificate2 certificate = new X509Certificate2(ConfigurationManager.AppSettings["certificadoSSL"]);
            X509Certificate2Collection certificateCollection = new X509Certificate2Collection();
            certificateCollection.Add(certificate);

            ftpRequest.ClientCertificates = certificateCollection;

        }

        // This callback is set on ServicePointManager, which is process-wide. It therefore
        // replaces certificate validation for every later TLS connection in the application, not
        // just this request.
        ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
        ftpRequest.Credentials = new NetworkCredential(user, password);
      
        // KeepAlive false closes the control connection after the transfer, and the limit of one
        // connection keeps downloads through this service point one at a time.
        ftpRequest.KeepAlive = false;
      
        ftpRequest.UsePassive = true;
        ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
        ftpRequest.ServicePoint.ConnectionLimit = 1;


        try
        {
            using (FtpWebResponse ftpResponse = ftpRequest.GetResponse() as FtpWebResponse)
            {
                using (Stream StreamLector = ftpResponse.GetResponseStream())
                {
                    // The response is copied in blocks of up to 2048 bytes until Read returns 0,
                    // which marks the end of the stream.
                    int intblock = 2048;
                    int intRead;
                    byte[] buffer = new byte[intblock];


                    intRead = StreamLector.Read(buffer, 0, intblock);


                    mStream = new System.IO.MemoryStream();
                    while (intRead > 0)
                    {
                        mStream.Write(buffer, 0, intRead);
                        intRead = StreamLector.Read(buffer, 0, intblock);
                    }


                    StreamLector.Close();
                }


                ftpResponse.Close();
               
            }
        }

        catch (AuthenticationException autException)
        {
            grabarLogErrores(autException);
            return false;
        }

        catch (WebException ex)
        {
            grabarLogErrores(ex);
            return false;
        }

        catch (Exception ex)
        {
            grabarLogErrores(ex);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Accepts the server certificate only when no SSL policy error is reported. Any error sets the
    /// result to false before the branches below, which only add console detail about a name
    /// mismatch, chain status or a missing certificate.
    /// </summary>
    public static bool ValidateServerCertificate(
        object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
        bool result = true;
        if (sslPolicyErrors != SslPolicyErrors.None)
        {
            Console.WriteLine("Rejecting the certificate with errors:");
            result = false;

            // Display the errors
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch)
                == SslPolicyErrors.RemoteCertificateNameMismatch)
            {
                Console.WriteLine("\tThe certificate subject {0} does not match.",
                    certificate.Subject);
            }

            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors)
                == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                Console.WriteLine("\tThe certificate chain has the following errors:");
                foreach (X509ChainStatus chainStatus in chain.ChainStatus)
                {
                    Console.WriteLine("\t\t{0}", chainStatus.StatusInformation);
                    // If the chain has a revoked certificate, we fail authentication. 
                    if (chainStatus.Status == X509ChainStatusFlags.Revoked)
                        result = false;
                }
            }

            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable)
                == SslPolicyErrors.RemoteCertificateNotAvailable)
            {
                Console.WriteLine("No certificate available.");
                result = false;
            }

            Console.WriteLine();
        }

        // Indicate whether to accept or refuse.
        return result;
    }
    #endregion

   
    /// <summary>
    /// Returns the SQL text unchanged for databases that have the accented table, and with accents
    /// stripped otherwise. Each call repeats the settings lookup and the check of the domain's
    /// database.
    /// </summary>
    public static String GetReservadas(string cadena, string dominius)
    {
        ConfigComun config = new ConfigComun();
       
        if (!config.Es2009(dominius))
            return config.getQuery2015(cadena);
        else
            return cadena;
    }

}
