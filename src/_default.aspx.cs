/*
 * Login page code. Each load makes sure the current domain has a general configuration row,
 * creating one through SetConfig if needed. It then registers client scripts for the login
 * background and an information popover filled with the front-page text. Login1_Authenticate
 * checks the inputs and calls SiteSpecificAuthenticationMethod. That method finds the worker by
 * NIF, checks the password, fills the session and records the login through registrarLogin.
 * Login1_LoggedIn then redirects according to the session's cambiar_password flag. The front-page
 * and worker queries go through the Es2009/getQuery2015 schema switch.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using Classes = PortalWebTrabajadores.Classes;

public partial class _default : CommonPage
{
    /// <summary>
    /// Assigned at the top of Page_Load and used by the other methods to show errors on the
    /// master's label.
    /// </summary>
    protected MasterPage mp;
    /// <summary>
    /// Table prefix taken from the domain configuration in Page_Load.
    /// </summary>
    private string empresaNavision;

    protected void Page_Load(object sender, EventArgs e)
    {
        mp = (MasterPage)Master;            

        //El usuario todavía no ha hecho login. Le mostramos la página de login y comprobamos si el dominio en el que estamos está registrado en la tabla Portales
        //Si no está, aquí creamos los registros en las tablas correspondientes para hacer la web personalizada al cliente
        String dominius = Request.ServerVariables["SERVER_NAME"];
		DataTable		dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);

        if (dtConfigGeneral.Rows.Count.Equals(0))
        {
            Classes.ConfigComun config = new Classes.ConfigComun();
            config.SetConfig(dominius);
        }
        //volvemos a hacer la misma sentencia porque puede que se haya dado de alta nuevo configuración para este dominio
		dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);

        // Rows[0] is read without a check, so if SetConfig produced no row, Page_Load throws here.
        string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();
        string cadenaCon = dtConfigGeneral.Rows[0]["ConectionString"].ToString();

        this.empresaNavision = empresaNavision;

        dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(Request.ServerVariables["SERVER_NAME"]);
        if (!string.IsNullOrEmpty(dtConfigGeneral.Rows[0]["Imagelogin"].ToString()))
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "$(document).ready(function () { $('.cuerpo1').css('background-image', 'url(images/" + dtConfigGeneral.Rows[0]["Imagelogin"].ToString() + ")'); });", true);
        }

        // The front-page text is fetched first because both popover variants below embed it.
        String textoPortada = getTextoPortada(cadenaCon);

        // The form's onsubmit returns handleSubmit(), so a false result from that client function
        // cancels the post.
        ScriptManager.RegisterOnSubmitStatement(this, this.GetType(), "", "return handleSubmit();");
        if (dtConfigGeneral.Rows[0]["Imagelogin"].ToString() != "")
        {
            // JavaScriptStringEncode escapes the front-page text so that quotes or line breaks in
            // it stay inside the content string literal of the script.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "PonerFondoNubes", "$(document).ready(function () { $('#contenedor').css('background-image', 'url(images/" + dtConfigGeneral.Rows[0]["Imagelogin"] + ")'); $('#contactar').webuiPopover({ placement: 'auto', width: 300, title: '" + Multiidioma.getTextoIdioma(Multiidioma.INFORMACION, UICulture) + "', closeable: true, style: 'default', content: '" + System.Web.HttpUtility.JavaScriptStringEncode(textoPortada) + "' }); });", true);
        }
        else
        {
            // With no login image, the fixed clouds.jpg background is used; the popover script is
            // otherwise the same.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "PonerFondoNubes", "$(document).ready(function () { $('#contenedor').css('background-image', 'url(images/clouds.jpg)'); $('#contactar').webuiPopover({ placement: 'auto', width: 300, title: '" + Multiidioma.getTextoIdioma(Multiidioma.INFORMACION, UICulture) + "', closeable: true, style: 'default', content: '" + System.Web.HttpUtility.JavaScriptStringEncode(textoPortada) + "' }); });", true);
        }

        Login1.Focus();
    }
    /// <summary>
    /// Función para coger los datos del texto de portada
    /// </summary>
    private string getTextoPortada( string cadenaCon)
    {
        // Returns columns 2, 3 and 4 of the first matching front-page row joined by double line
        // breaks. For example, "T", "B" and "C" give "T<br/><br/>B<br/><br/>C". No row, or an
        // error, gives "". Columns are read by position, so the table's column order decides what
        // is shown.
        string strConsultaSQL;
        DataSet dsTextoPortada = new DataSet();
        DataRow dr;

        String dominius = Request.ServerVariables["SERVER_NAME"];
		DataTable		dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);

        string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();

        strConsultaSQL = "select * from " + empresaNavision + "$Texto portada portal web] ";
        strConsultaSQL += "where " + empresaNavision + "$Texto portada portal web].[Portal Web] = 3";
        Classes.ConfigComun comun = new Classes.ConfigComun();
        strConsultaSQL = comun.Es2009(dominius) ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);
		
        try
        {      
            SqlDataAdapter	sqlDataAdapterTextoPortada = new SqlDataAdapter(strConsultaSQL, cadenaCon);
				
			sqlDataAdapterTextoPortada.Fill(dsTextoPortada, "TextoPortada");
            	
			if (dsTextoPortada.Tables["TextoPortada"].Rows.Count > 0)
            {
				dr = dsTextoPortada.Tables["TextoPortada"].Rows[0];
				// DBNull values convert to empty strings in this concatenation, so a null column
				// leaves just the separators.
				return( dr[2] + "<br/><br/>" + dr[3] + "<br/><br/>" + dr[4]);
            }
                
		}
            catch (Exception ex)
            {
                // The error is shown on the master page, and execution falls through to the empty
                // return.
                mp.txtError = "ERROR: " + ex.Message;
                Utilidades.grabarLogErrores(ex);
		}
        return "";
	}

    /// <summary>
    /// Applies the schema switch to a single column name so it can index rows read by a rewritten
    /// query. For example, when Es2009 is true, "Cód_ trabajador" comes back unchanged.
    /// </summary>
    static private string GetConverted(string dominius, string cadena)
    {
        Classes.ConfigComun comun = new Classes.ConfigComun();
        if (!comun.Es2009(dominius))
        {
            return comun.getQuery2015(cadena);
        }
        else
        {
            return cadena;
        }


    }
    private bool SiteSpecificAuthenticationMethod(string UserName, 
        string  Password)
    {
         // isValid becomes true only when a worker row matches the NIF and the password check
         // passes. Every other path, including exceptions, leaves it false.
         bool isValid = false;

         string strConsultaSQL;
         DataSet dsTrabajador = new DataSet();  
         DataRow dr = null;
         
         Datos oDatos = new Datos();

         String dominius = Request.ServerVariables["SERVER_NAME"];
		 DataTable		dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);

         string empresaNavision  = dtConfigGeneral.Rows[0]["empresaNavision"].ToString(); 
         string cadenaCon = dtConfigGeneral.Rows[0]["ConectionString"].ToString();

        // Joins worker and client rows on equal codes, keeping those whose NIF equals the
        // upper-cased user name and whose portal access column is 1. Only the first matching row
        // is used.
        strConsultaSQL = "Select Trabajador.[Cód_ trabajador],Trabajador.[Password encriptado],Trabajador.[Nombre trabajador], Cliente.* from " + empresaNavision + "$Trabajador] Trabajador, " + empresaNavision + "$Cliente] Cliente ";

        strConsultaSQL += "where Trabajador.[Cód_ trabajador] = Cliente.[Cód_ cliente] ";
		strConsultaSQL = strConsultaSQL + "AND Cliente.[N_I_F_] = @nif and ";
        strConsultaSQL += "[Acceso portal trabajadores]=1";

        Classes.ConfigComun comun = new Classes.ConfigComun();
        strConsultaSQL = comun.Es2009(dominius) ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);
        
        try
        {      
            SqlDataAdapter	sqlDataAdapterTrabajador = new SqlDataAdapter(strConsultaSQL, cadenaCon);				
            sqlDataAdapterTrabajador.SelectCommand.Parameters.AddWithValue("@nif", UserName.ToUpper());
			
			sqlDataAdapterTrabajador.Fill(dsTrabajador, "Trabajador");

            if (dsTrabajador.Tables["Trabajador"].Rows.Count > 0)
            {
                dr = dsTrabajador.Tables["Trabajador"].Rows[0];

                // With no stored encrypted password, the typed password is compared with the value
                // from getUltimos6DigitosNASSEmpleado. A match always sets cambiar_password to
                // "1", so LoggedIn sends the user to the password page.
                if (string.IsNullOrEmpty(dr["Password encriptado"].ToString()))
                {
                    //Miramos si la contraseña es la de NASS (últimos 6 dígitos del NSS)
                    string PwdGeneradaEmpleado = Datos.getUltimos6DigitosNASSEmpleado(dr[GetConverted(dominius, "Cód_ trabajador")].ToString(), dominius);

                    if (Password.Equals(PwdGeneradaEmpleado))
                    {
                        // The worker code column name goes through GetConverted to match the
                        // column naming of the rewritten query.
                        Session["trabajador"] = dr[GetConverted(dominius, "Cód_ trabajador")].ToString();
                        Session["usuario"] = UserName.ToUpper();
                        Session["nombre_trabajador"] = dr["Nombre trabajador"].ToString();
                        Session["cambiar_password"] = "1";

                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                }
                else
                {
                    //Miramos si la contraseña introducida es la real
                    if (dr["Password encriptado"].ToString().Equals(oDatos.Encriptar(Password)))
                    {
                        // This branch is reached only when the stored value equals Encriptar of
                        // the typed password, so the column must hold that same encoding.
                        Session["trabajador"] = dr[GetConverted(dominius, "Cód_ trabajador")].ToString();
                        Session["usuario"] = UserName.ToUpper();
                        Session["nombre_trabajador"] = dr["Nombre trabajador"].ToString();

                        // GetFrase is true when a session-users row exists for this user. Then the
                        // flag is "0" and LoggedIn goes to downloads; otherwise "1" sends the user
                        // to change the password.
                        if (GetFrase(UserName.ToUpper()))
                        {
                            Session["cambiar_password"] = "0";
                        }
                        else
                        {
                            Session["cambiar_password"] = "1";
                        }

                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                }
            }
            else
            {
                isValid = false;
            }
            if (isValid)
            {
                // The login record is written only after a successful check. A failure inside
                // registrarLogin is caught there and does not undo the authentication.
                registrarLogin(cadenaCon, Session["usuario"].ToString(), Session["trabajador"].ToString());
            }
            sqlDataAdapterTrabajador.Dispose();
            dsTrabajador.Dispose();

        }
            catch (Exception ex)
            {
                // Any database or parsing error denies the login and shows the message.
                isValid = false;
                mp.txtError = "ERROR: " + ex.Message;
                Utilidades.grabarLogErrores(ex);
            }
        return (isValid);
	}

    private void registrarLogin (string cadenaCon, string usuario, string trabajador)
    {
        // Fills the whole session register table so NewRow gets its columns, then inserts one row
        // through an INSERT generated by SqlCommandBuilder.
        DataSet dsRegistroLogin = new DataSet();
        DataRow dr;
        String dominius = Request.ServerVariables["SERVER_NAME"];
		DataTable		dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);

        try
        {
            SqlDataAdapter sqlDataAdapterRegistroLogin = new SqlDataAdapter("Select * from " + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Registro sesion PT]", cadenaCon);
            
            sqlDataAdapterRegistroLogin.Fill(dsRegistroLogin, "RegistroLogin");

            dr = dsRegistroLogin.Tables["RegistroLogin"].NewRow();
            dr["Fecha login"] = DateTime.Today;
            // Hora login stores the current time on a fixed date part, while Fecha login holds the
            // date. The combined string is parsed with the current culture.
            dr["Hora login"] = DateTime.Parse("01/01/1754 " + DateTime.Now.ToLongTimeString());
            dr["Usuario portal web"] = usuario;
            // The client address from REMOTE_ADDR is stored in the station name column.
            dr["Nombre estacion"] = Request.ServerVariables["REMOTE_ADDR"].ToString();
            dr["Cod_ empleado"] = trabajador;
            // The record expires three calendar months after today.
            dr["Fecha caducidad"] = DateTime.Today.AddMonths(3);
            dr["Procedencia"] = 0;
                
            dsRegistroLogin.Tables["RegistroLogin"].Rows.Add(dr);

            // Creating the builder attaches it to the adapter, so the Update call below can
            // generate the INSERT for the added row.
            SqlCommandBuilder sqlCmdBuilderRegistroLogin = new SqlCommandBuilder(sqlDataAdapterRegistroLogin);

            sqlDataAdapterRegistroLogin.Update(dsRegistroLogin.Tables["RegistroLogin"]);
            
        }
            catch (Exception ex)
            {
                mp.txtError = "ERROR: " + ex.Message;
                Utilidades.grabarLogErrores(ex);
            }
    }
    protected void Login1_Authenticate(object sender, AuthenticateEventArgs e)
    {
        // e.Authenticated is set only at the end of the try block, so any exception thrown earlier
        // leaves the login rejected.
        bool validUser = false;
        
        try
        {
            // Avoid SQL Injection
            if (!Datos.esTextBoxCorrecto(Login1.UserName) || !Datos.esTextBoxCorrecto(Login1.Password))
            {
                // Rejection is signalled by throwing, so the message reaches the master's error
                // label through the catch below.
                throw new Exception("El usuario y la contraseña contienen carácteres no válidos.");
            }

            // An username, password could be max 10 characters
            if ((Login1.UserName.Length > 10) || (Login1.Password.Length > 10))
            {
                // A user name or password longer than ten characters gets the same generic message
                // as a wrong password.
                throw new Exception("Usuario y/o contraseña incorrecta.");
            }

            validUser = SiteSpecificAuthenticationMethod(Login1.UserName.ToUpper(),
                Login1.Password);

            e.Authenticated = validUser;
        }
        catch (Exception ex)
        {
            mp.txtError = "ERROR: " + ex.Message;
            Utilidades.grabarLogErrores(ex);
        }
    }
    protected void Login1_LoggedIn(object sender, EventArgs e)
    {
        
        // The key is read as "Cambiar_password" but written as "cambiar_password". ASP.NET session
        // keys ignore case, so both refer to the same value.
        if (Session["Cambiar_password"].ToString() == "1")
        {
            // "1" sends the user to change the password first; any other value goes to the
            // downloads page.
            Response.Redirect(@"~\MemberPages\password.aspx");
        }
        else
        {
            Response.Redirect(@"~\MemberPages\descargas.aspx");
        }
        
    }
    private bool GetFrase(string codTraba)
    {
        String dominius = Request.ServerVariables["SERVER_NAME"];
		DataTable		dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);
        string strConsultaSQL;

        // Returns true when at least one session-users row has usuario equal to codTraba. It
        // returns false when there is none, or when any error occurs.
        strConsultaSQL = "SELECT * FROM " + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Sesion Usuarios PT]";
        strConsultaSQL += " WHERE " + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Sesion Usuarios PT].[usuario]=@usuario";

        try
        {          

            using (SqlConnection myConnection = new SqlConnection(dtConfigGeneral.Rows[0]["ConectionString"].ToString()))
            {
                myConnection.Open();
                SqlCommand sqlCmd = new SqlCommand(strConsultaSQL, myConnection);
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddWithValue("@usuario", codTraba ?? "");

                // Only existence is tested. The open reader is closed when the using block
                // disposes the connection.
                return  sqlCmd.ExecuteReader().HasRows;  
            
            }

        }
        catch (Exception)
        {
            
        }
        // This is reached only when something throws, because the using block returns otherwise.
        // The error is not logged.
        return false;
        

    }


}
