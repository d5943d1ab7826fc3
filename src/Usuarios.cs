using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Classes = PortalWebTrabajadores.Classes;

/// <summary>
/// Per-user portal settings kept in "Configuración usuario web", looked up by user code.
/// </summary>
public static class Usuarios
    {
    /// <summary>
    /// Comprueba si el usuario tiene parámetros de configuración. Si no es así, se inicializa sus parámetros a unos por defecto
    /// </summary>
    /// <param name="usuario">código del usuario</param>
    /// <param name="UICulture">UI culture</param>
    /// <param name="dominius">url dominio</param>
    /// <returns>UICulture en el que debe mostrar la interfaz del portal</returns>
    public static string getUICultureUserCfg(string usuario, string UICulture, string dominius)
        {
        // Runs outside the try, so a domain without configuration throws to the caller rather than
        // returning the fallback culture.
        DataTable dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);
        string cadenaCon = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();

        SqlDataAdapter	sqlDataAdapterUsuario;
		string				strConsultaSQL;
		DataSet				dsUsers = new DataSet();

		strConsultaSQL  = "Select * from " + empresaNavision + "$Configuración usuario web] ";
        strConsultaSQL += "where [Usuario] = @usuario";
        Classes.ConfigComun comun = new Classes.ConfigComun();
        strConsultaSQL = comun.Es2009(dominius) ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);

        try
        {
            sqlDataAdapterUsuario = new SqlDataAdapter(strConsultaSQL, cadenaCon);
            sqlDataAdapterUsuario.SelectCommand.Parameters.AddWithValue("@usuario", usuario ?? "");
			
			sqlDataAdapterUsuario.Fill(dsUsers, "Usuario");
            	
			if (dsUsers.Tables["Usuario"].Rows.Count > 0)
            {
				return dsUsers.Tables["Usuario"].Rows[0]["UICulture"].ToString();
			}
            else
            {
				return UICulture;
			}
		}
            catch (Exception ex)
            {
                Utilidades.grabarLogErrores(ex);
                return UICulture;
            }
        }

    /// <summary>
    /// Devuelve la última conexión a la web que el usuario ha tenido
    /// </summary>
    /// <param name="usuario">código del usuario</param>
    /// <param name="uiculture">idioma del usuario</param>
    /// <param name="dominius">url del dominio</param>
    /// <returns>Fecha y hora de su última conexión (string)</returns>
    public static string getUltimaConexion(string usuario, string uiculture, string dominius)
        {
        DataTable dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);
        string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();
        string cadenaCon = dtConfigGeneral.Rows[0]["ConectionString"].ToString();

        string		strConsultaSQL;
		string strTexto = "";
		DataRow		dr;

        DataSet dsUsers = new DataSet();
        strConsultaSQL = "Select " + empresaNavision + "$Registro inicios de sesion].* ";
        strConsultaSQL += "from " + empresaNavision + "$Registro inicios de sesion] ";
        strConsultaSQL += "where " + empresaNavision + "$Registro inicios de sesion].[Usuario portal web] = @usuario ";
        strConsultaSQL += "order by " + empresaNavision + "$Registro inicios de sesion].[Fecha login] desc, ";
        strConsultaSQL += empresaNavision + "$Registro inicios de sesion].[Hora login] desc";
        Classes.ConfigComun comun = new Classes.ConfigComun();
        strConsultaSQL = comun.Es2009(dominius) ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);
		
        try
        {      
            SqlDataAdapter	sqlDataAdapterUsuario = new SqlDataAdapter(strConsultaSQL, cadenaCon);
            sqlDataAdapterUsuario.SelectCommand.Parameters.AddWithValue("@usuario", usuario ?? "");
				
			sqlDataAdapterUsuario.Fill(dsUsers, "InicioSesion");
            	
			if (dsUsers.Tables["InicioSesion"].Rows.Count > 1)
            {
				dr = dsUsers.Tables["InicioSesion"].Rows[1];
				// Date and time come from separate columns. Each is parsed on its own and
				// formatted in the current culture. A value that does not parse throws, and the
				// catch returns "".
				strTexto = "<i class='fa fa-clock-o fa-fw'></i> " + Multiidioma.getTextoIdioma(Multiidioma.ULTIMA_CONEXION, uiculture) + DateTime.Parse(dr["Fecha login"].ToString()).ToShortDateString() + " - " + DateTime.Parse(dr["Hora login"].ToString()).ToShortTimeString();
            }
                
			return strTexto;

		}
            catch (Exception ex)
            {
                Utilidades.grabarLogErrores(ex);
                return "";
		}
	}

	/// <summary>
	/// Reads company and connection from web.config, not from the per-domain configuration. Falls
	/// back to 7 days when no row exists, or on any error, including a value that does not parse or
	/// overflows Int16.
	/// </summary>
	public static short getNumDiasNewTablonUserCfg(string usuario)
        {
            string empresaNavision = ConfigurationManager.AppSettings["empresaNavision"];
            string cadenaConexion = ConfigurationManager.ConnectionStrings["BDPortal"].ConnectionString;

            SqlDataAdapter sqlDataAdapterUsuario;
            string strConsultaSQL;
            
            DataSet dsUsers = new DataSet();

            // This query adds the opening bracket itself, unlike the queries built from the
            // per-domain configuration.
            strConsultaSQL = "Select * from [" + empresaNavision + "$Configuración usuario web] ";
            strConsultaSQL += "where [Usuario] = @usuario";

            try
            {
                sqlDataAdapterUsuario = new SqlDataAdapter(strConsultaSQL, cadenaConexion);
                sqlDataAdapterUsuario.SelectCommand.Parameters.AddWithValue("@usuario", usuario ?? "");

                sqlDataAdapterUsuario.Fill(dsUsers, "Usuario");

                if (dsUsers.Tables["Usuario"].Rows.Count > 0)
                {
                    return Int16.Parse(dsUsers.Tables["Usuario"].Rows[0]["Núm_ días nuevo tablón"].ToString());
                }
                else
                {
                    return 7;
                }
            }
            catch (Exception ex)
            {
                Utilidades.grabarLogErrores(ex);
                return 7;
            }
        }

    /// <summary>
    /// Actualiza los parámetros del usuario
    /// </summary>
    /// <param name="usuario">código del usuario</param>
    /// <param name="numDias">Nº de días que tiene que aparecer la comunicación como nueva</param>
    /// <param name="Idioma">Idioma en el que ve la interfaz</param>
    public static bool updateUserCfg (string usuario, Int16 numDias, string Idioma)
    {
        string empresaNavision = ConfigurationManager.AppSettings["empresaNavision"];
        string cadenaConexion = ConfigurationManager.ConnectionStrings["BDPortal"].ConnectionString;

        SqlDataAdapter sqlDataAdapterUsuario;
        string strConsultaSQL;
        DataSet dsUsers = new DataSet();

        strConsultaSQL = "Select * from [" + empresaNavision + "$Configuración usuario web] ";
        strConsultaSQL += "where [Usuario] = @usuario";

        try
        {
            sqlDataAdapterUsuario = new SqlDataAdapter(strConsultaSQL, cadenaConexion);
            sqlDataAdapterUsuario.SelectCommand.Parameters.AddWithValue("@usuario", usuario ?? "");

            sqlDataAdapterUsuario.Fill(dsUsers, "Usuario");

            DataRow dr;
            if (dsUsers.Tables["Usuario"].Rows.Count > 0)
            {
                dr = dsUsers.Tables["Usuario"].Rows[0];
                // The two-letter language code is stored as the language name that getUICulture
                // maps it to.
                dr["UICulture"] = getUICulture(Idioma);
                dr["Núm_ días nuevo tablón"] = numDias;
            }
            else
            {
                dr = dsUsers.Tables["Usuario"].NewRow();
                dr["Usuario"] = usuario;
                dr["UICulture"] = getUICulture(Idioma);
                dr["Núm_ días nuevo tablón"] = numDias;
                dsUsers.Tables["Usuario"].Rows.Add(dr);
            }
            /* This is the command builder which will be responsible for generating our insert, 
            * update and delete commands which will persist our changes in the database.
            */
            SqlCommandBuilder sqlCmdBuilder = new SqlCommandBuilder(sqlDataAdapterUsuario);

            /* Now call the update method of the dataadapter which will go ahead and produce an SQL INSERT or UPDATE statement
            * behind the scenes and execute it given our connection to the database.
            */
            sqlDataAdapterUsuario.Update(dsUsers.Tables["Usuario"]);

            dsUsers.AcceptChanges();
            return true;
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            return false;
        }
    }

    /// <summary>
    /// Eliminar los parámetros que algún usuario tuviera configurados en el portal web.
    /// </summary>
    /// <param name="usuario">código del usuario</param>
    /// <returns>true o false según si se ha podido eliminar o no</returns>
    public static bool deleteUserCfg(string usuario)
    {
        string empresaNavision = ConfigurationManager.AppSettings["empresaNavision"];
        string cadenaConexion = ConfigurationManager.ConnectionStrings["BDPortal"].ConnectionString;

        string strConsultaSQL;
        SqlDataAdapter sqlDataAdapterUsuario = null;
        DataSet dsUsers = new DataSet();

        strConsultaSQL = "Select * from [" + empresaNavision + "$Configuración usuario web] ";
        strConsultaSQL += "where [Usuario] = @usuario";

        try
        {
            sqlDataAdapterUsuario = new SqlDataAdapter(strConsultaSQL, cadenaConexion);
            sqlDataAdapterUsuario.SelectCommand.Parameters.AddWithValue("@usuario", usuario ?? "");

            sqlDataAdapterUsuario.Fill(dsUsers, "Usuario");

            if (dsUsers.Tables["Usuario"].Rows.Count > 0)
            {
                // Delete only marks the row. Nothing reaches the database until Update runs.
                dsUsers.Tables["Usuario"].Rows[0].Delete();

                /* This is the command builder which will be responsible for generating our insert, 
                * update and delete commands which will persist our changes in the database.
                */
                SqlCommandBuilder sqlCmdBuilder = new SqlCommandBuilder(sqlDataAdapterUsuario);

                /* Now call the update method of the dataadapter which will go ahead and produce an SQL DELETE statement
                * behind the scenes and execute it given our connection to the database.
                */
                sqlDataAdapterUsuario.Update(dsUsers.Tables["Usuario"]);

                dsUsers.AcceptChanges();
            }
            return true;
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            return false;
        }
    }
    /// <summary>
    /// Matches the code case-insensitively, so "ES" and "es" are the same. Unknown codes fall back
    /// to Español, and a null code throws.
    /// </summary>
    private static string getUICulture(string pIdioma)
    {
        switch (pIdioma.ToLower())
        {
            case "es":
                return ("Español");
            case "ca":
                return ("Catalan");
            case "en":
                return ("English");
        }
        return ("Español");
    }
}
