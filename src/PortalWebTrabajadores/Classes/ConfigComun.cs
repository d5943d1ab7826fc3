/*
 * Reads and writes per-domain portal settings stored in the [Config General Portal] table of the
 * portal database. getConfigGeneral fetches the settings rows for a domain. Es2009 uses that row's
 * connection string to check the domain's own database for an accented table name, which tells
 * callers whether their SQL must pass through getQuery2015 to strip accents. SetConfig goes the
 * other way and inserts one settings row built from web.config appSettings through the GetKey
 * helpers. An appSettings "dominio" entry, when present, replaces the domain passed to both the
 * lookup and the insert.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;

namespace PortalWebTrabajadores.Classes
{
    public class ConfigComun
    {
        /// <summary>
        /// Connection string of the portal database, read once when the class is first used; a
        /// missing "BDPortal" entry makes that first use fail with a type initialization error.
        /// </summary>
        private static string CS = ConfigurationManager.ConnectionStrings["BDPortal"].ConnectionString;

        /// <summary>
        /// Returns the settings rows whose DominioCliente equals the domain, in a table named
        /// Config_Gen_Portal. The table can be empty, and callers that index Rows[0] then throw.
        /// The adapter opens and closes the connection itself.
        /// </summary>
        public static DataTable getConfigGeneral(string Dominio)
        {
            DataSet ds = new DataSet();
            try
            {
               
                String dominius = Dominio;
                // A non-null "dominio" appSetting wins over the argument, so one deployment always
                // reads the same row whatever host name it is called with.
                if (ConfigurationManager.AppSettings["dominio"] != null)
                    dominius = ConfigurationManager.AppSettings["dominio"];

                
               
                        SqlCommand sqlCmd = new SqlCommand("SELECT * FROM [Config General Portal] WHERE [Config General Portal].[DominioCliente]=@dominio", new SqlConnection(CS));
                        sqlCmd.Parameters.AddWithValue("@dominio", (object)dominius ?? DBNull.Value);
                        SqlDataAdapter sqlAdp = new SqlDataAdapter(sqlCmd);
                        sqlAdp.Fill(ds, "Config_Gen_Portal");
                    
                return ds.Tables["Config_Gen_Portal"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       

        /// <summary>
        /// Opens the domain's own database, using the ConectionString column of its settings row,
        /// and reports whether a table named 'Actividad económica' exists there. Callers treat true
        /// as "accented names can be used as written" and false as "pass the SQL through
        /// getQuery2015". Each call queries both databases. A domain with no settings row throws
        /// IndexOutOfRangeException before any connection opens.
        /// </summary>
        public bool Es2009(string dominius)
        {
            try
            {
                int status;
                using (SqlConnection myConnection = new SqlConnection(ConfigComun.getConfigGeneral(dominius).Rows[0]["ConectionString"].ToString()))
                {
                    myConnection.Open();

                    // The IF EXISTS wrapper makes the query return exactly one row holding 1 or 0,
                    // so ExecuteScalar never yields null here.
                    status = Convert.ToInt32(  new   SqlCommand("IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='Actividad económica') SELECT 1 ELSE SELECT 0", myConnection).ExecuteScalar());


                    myConnection.Close();
                }

                 if (status == 1)                 
                    return true;
                 else
                    return false;
            }
            catch (SqlException ex)
            {
                throw ex;
            }

            
        }

        /// <summary>
        /// Maps accented vowels, ñ and º to plain ASCII letters. For example, "Cód_ trabajador"
        /// becomes "Cod_ trabajador".
        /// </summary>
        public String getQuery2015(String Query2009)
        {
            // Only lowercase accented letters are listed, so an uppercase 'Á' or 'Ñ' passes
            // through unchanged. The character sets do not overlap, so the order of the
            // replacements below does not matter.
            Regex _replaceA = new Regex("[áàäâ]", RegexOptions.Compiled);
            Regex _replaceE = new Regex("[éèëê]", RegexOptions.Compiled);
            Regex _replaceI = new Regex("[íìïî]", RegexOptions.Compiled);
            Regex _replaceO = new Regex("[óòöô]", RegexOptions.Compiled);
            Regex _replaceU = new Regex("[úùüû]", RegexOptions.Compiled);
            Regex _replaceEnie = new Regex("[ñ]", RegexOptions.Compiled);
            Regex _replaceOrdinal = new Regex("[º]", RegexOptions.Compiled);
            

            Query2009 = _replaceA.Replace(Query2009, "a");
            Query2009 = _replaceE.Replace(Query2009, "e");
            Query2009 = _replaceI.Replace(Query2009, "i");
            Query2009= _replaceO.Replace(Query2009, "o");
            Query2009 = _replaceU.Replace(Query2009, "u");
            Query2009 = _replaceEnie.Replace(Query2009, "n");
            Query2009=_replaceOrdinal.Replace(Query2009, "o");
            return Query2009;

        }

        /// <summary>
        /// Inserts one settings row for the domain from web.config appSettings and returns the
        /// affected row count, which is 1 on success. Any exception, such as a failed connection or
        /// a constraint violation, is swallowed and 0 is returned, so that value is the only
        /// failure signal.
        /// </summary>
        public int SetConfig(string dominius)
        {
            

            // Thirty-five columns are listed, and each placeholder in the values list must stay in
            // the same position as its column. Both storage-type columns are filled from
            // @Tipoalmacenamientoform_web.
            String sql = "INSERT INTO [Config General Portal](logotipo_obvanor,anexos,adjuntos,tipoAccesoFicheros,servidorFTPAnexos,servidorFTPAdjuntos,";
            // The two storage-type columns differ only by a space.
            sql += "ftpActivo,ftpUser,ftpPassword,smtpActivo,smtpServer,smtpPort,smtpAutentificar,smtpUser,smtpPassword,mailRemitente,netDomain,netPassword,Impersonation,nivelLog,registroDescargas,copyright,[Tipo almacenamiento form_ web],logotipoportal,smtpSSL,Es2015,[Tipo almacenamientoform_ web],PlantillasMail,Imagelogin,cloud,logErrores,";
            sql += "DominioCliente,empresaNavision,ConectionString,netUser) ";
            sql += "values(@logotipo_obvanor,@anexos,@adjuntos,@tipoAccesoFicheros,@servidorFTPAnexos,@servidorFTPAdjuntos,";
            sql += "@ftpActivo,@ftpUser,@ftpPassword,@smtpActivo,@smtpServer,@smtpPort,@smtpAutentificar,@smtpUser,@smtpPassword,@mailRemitente,@netDomain,@netPassword,@Impersonation,@nivelLog,@registroDescargas,@copyright,@Tipoalmacenamientoform_web,@logotipoportal,@smtpSSL,@Es2015,@Tipoalmacenamientoform_web,@PlantillasMail,@Imagelogin,@cloud,@logErrores,";
            sql += "@Dominius,@empresa,@conection,@netUser)";


            try
            {

                using (SqlConnection myConnection = new SqlConnection(CS))
                {
                    String dominius2 = dominius;
                    // Same override as in getConfigGeneral, so the inserted row is the one later
                    // lookups will find.
                    if (ConfigurationManager.AppSettings["dominio"] != null)
                        dominius2 = ConfigurationManager.AppSettings["dominio"];

                    

                    myConnection.Open();
                    SqlCommand myCommand = new SqlCommand
                    {
                        Connection = myConnection,
                        CommandText = sql,
                        CommandType = System.Data.CommandType.Text
                    };

                    myCommand.Parameters.AddWithValue("@Dominius", dominius2);
                    // The stored company name gets a leading "[" because FormatImagen appends
                    // "$Trabajador]" to it. An appSetting of "Empresa" is stored as "[Empresa" and
                    // yields the table name [Empresa$Trabajador]. A missing appSetting stores just
                    // "[".
                    myCommand.Parameters.AddWithValue("@empresa", "[" + ConfigurationManager.AppSettings["empresaNavision"]);
                    // The portal's own connection string is stored as the domain's database
                    // connection, so Es2009 and FormatImagen will query the portal database for
                    // this domain.
                    myCommand.Parameters.AddWithValue("@conection", CS);
                    myCommand.Parameters.AddWithValue("@logotipo_obvanor", GetKey("logotipo_obvanor"));
                    myCommand.Parameters.AddWithValue("@anexos", GetKey("anexos"));
                    myCommand.Parameters.AddWithValue("@adjuntos", GetKey("adjuntos"));
                    myCommand.Parameters.AddWithValue("@tipoAccesoFicheros", GetKey("tipoAccesoFicheros"));
                    // These two values are read from the appSettings keys "sevidorFTPAnexos" and
                    // "sevidorFTPAdjuntos", so web.config must use that spelling for them to be
                    // picked up.
                    myCommand.Parameters.AddWithValue("@servidorFTPAnexos", GetKey("sevidorFTPAnexos"));
                    myCommand.Parameters.AddWithValue("@servidorFTPAdjuntos", GetKey("sevidorFTPAdjuntos"));
                    myCommand.Parameters.AddWithValue("@ftpActivo", GetKeyBool("ftpActivo"));
                    myCommand.Parameters.AddWithValue("@ftpUser", GetKey("ftpUser"));
                    myCommand.Parameters.AddWithValue("@ftpPassword", GetKey("ftpPassword"));
                    myCommand.Parameters.AddWithValue("@smtpActivo", GetKeyBool("smtpActivo"));
                    myCommand.Parameters.AddWithValue("@smtpServer", GetKey("smtpServer"));
                    // GetKeyInt returns text, not a number. A missing or empty smtpPort key sends
                    // "25", and any other text is passed on unchecked.
                    myCommand.Parameters.AddWithValue("@smtpPort", GetKeyInt("smtpPort", "25"));
                    myCommand.Parameters.AddWithValue("@smtpAutentificar", GetKeyBool("smtpAutentificar"));
                    myCommand.Parameters.AddWithValue("@smtpUser", GetKey("smtpUser"));
                    myCommand.Parameters.AddWithValue("@smtpPassword", GetKey("smtpPassword"));
                    myCommand.Parameters.AddWithValue("@mailRemitente", GetKey("mailRemitente"));
                    myCommand.Parameters.AddWithValue("@netDomain", GetKey("netDomain"));
                    myCommand.Parameters.AddWithValue("@netPassword", GetKey("netPassword"));
                    myCommand.Parameters.AddWithValue("@Impersonation", GetKey("Impersonation"));
                    myCommand.Parameters.AddWithValue("@nivelLog", GetKey("nivelLog")); 
                    myCommand.Parameters.AddWithValue("@registroDescargas", GetKeyBool("registroDescargas"));
                    myCommand.Parameters.AddWithValue("@copyright", GetKey("copyright"));
                    myCommand.Parameters.AddWithValue("@Tipoalmacenamientoform_web", GetKeyInt("Tipoalmacenamientoform_","1"));
                    myCommand.Parameters.AddWithValue("@logotipoportal", GetKey("logotipo_portal"));
                    // smtpSSL uses GetKeyBool2, where only the exact value "Inactivo" counts as
                    // false.
                    myCommand.Parameters.AddWithValue("@smtpSSL", GetKeyBool2("smtpSSL"));
                    myCommand.Parameters.AddWithValue("@Es2015", GetKeyBool("Es2015"));
                    myCommand.Parameters.AddWithValue("@Tipoalmacenamientoform_", GetKeyInt("Tipoalmacenamientoform_", "1")); 
                    myCommand.Parameters.AddWithValue("@PlantillasMail", GetKey("PlantillasMail"));
                    myCommand.Parameters.AddWithValue("@Imagelogin", GetKey("Imagelogin"));
                     myCommand.Parameters.AddWithValue("@cloud", GetKey("cloud"));
                     myCommand.Parameters.AddWithValue("@logErrores", GetKey("logErrores"));
                     myCommand.Parameters.AddWithValue("@netUser", GetKey("netUser"));
                                

                    return myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }

            return 0;
        }

        /// <summary>
        /// An absent key and an empty value both give "", so the inserted column cannot tell them
        /// apart.
        /// </summary>
        private string GetKey(string nombKey)
        {
            if (!ConfigurationManager.AppSettings.AllKeys.Contains(nombKey))
                 
                return "";
            if (ConfigurationManager.AppSettings[nombKey].ToString() != null && ConfigurationManager.AppSettings[nombKey].ToString() != "")
                return ConfigurationManager.AppSettings[nombKey].ToString();	
            else
                return "";

        }

        private bool GetKeyBool(string nombKey)
        {
            if (!ConfigurationManager.AppSettings.AllKeys.Contains(nombKey))
                return false;
            // The comparison is ordinal and case-sensitive: "No" gives false, while "no", "NO" or
            // an empty value give true. A missing key gives false.
            if (ConfigurationManager.AppSettings[nombKey].ToString() != null && ConfigurationManager.AppSettings[nombKey].ToString() != "No")
                return true;
            else
                return false;

        }

        private bool GetKeyBool2(string nombKey)
        {
            if (!ConfigurationManager.AppSettings.AllKeys.Contains(nombKey))
                return false;
            // Same rule as GetKeyBool, with "Inactivo" as the only text that gives false; a
            // missing key is also false.
            if (ConfigurationManager.AppSettings[nombKey].ToString() != null && ConfigurationManager.AppSettings[nombKey].ToString() != "Inactivo")
                return true;
            else
                return false;

        }

        /// <summary>
        /// Despite its name, the value is not parsed. Valor is the fallback for a missing or empty
        /// key, for example "1" for the storage type.
        /// </summary>
        private string GetKeyInt(string nombKey,string Valor)
        {
            if (!ConfigurationManager.AppSettings.AllKeys.Contains(nombKey))
                return Valor;
            if (ConfigurationManager.AppSettings[nombKey].ToString() != null && ConfigurationManager.AppSettings[nombKey].ToString() != "")
                return ConfigurationManager.AppSettings[nombKey].ToString();
            else
                return Valor;
        }


       
    }




  
}
