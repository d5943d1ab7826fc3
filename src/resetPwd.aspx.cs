/*
 * Lets a worker clear their stored portal password in three steps on one page. checkUser looks the
 * entered value up in the N_I_F_ column of clients linked to workers with portal access and, on a
 * match, shows a fixed first question and an optional second question read from a session table.
 * checkPregunta1 repeats the lookup and checks both answers, and regenerarPassword repeats it
 * again and blanks the worker's encrypted password. Each step works from the locked user name box
 * and panel visibility, and the Volver handlers undo a step's visibility changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using PortalWebTrabajadores.Classes;
using System.Drawing;
/// <summary>
///  Permite restablecer las contraseñas del portal
/// </summary>
public class resetPwd : CommonPage 
{
    protected ScriptManager ScriptManager1;
    protected Label lblTitulo;
    protected Label lblTexto;
    protected UpdatePanel upCheckUser;
    protected Panel pnlCheckUser;
    protected Label lblCheckUser;
    protected TextBox tbUserName;
    protected Panel pnlBotonesCheckUser;
    protected Button btnSeguirCheckUser;
    protected Label lblErrorCheckUser;
    protected Panel pnlPregunta1;
    protected Label lblPregunta1;
    protected HiddenField hiNumPregunta1;
    protected TextBox tbRespuesta1;
    protected Panel pnlPregunta2;
    protected Label lblPregunta2;
    protected HiddenField hiNumPregunta2;
    protected TextBox tbRespuesta2;
    protected Panel pnlBotonesPregunta1;
    protected Button btnVolverPregunta1;
    protected Button btnSeguirPregunta1;
    protected Label lblErrorPregunta1;
    protected Panel pnlBotonConfirmacion;
    protected Label lblConfirmacion;
    protected Button btnVolverConfirmacion;
    protected Button btnSeguirConfirmacion;
    protected HiddenField hiEmail;
    protected Label lblErrorEnvio;
    protected Label lblMessageGeneral;
    protected HyperLink HyperLink2;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On first load only the user step is shown; postbacks keep whatever visibility the
        // handlers last set.
        if (!IsPostBack)
        {
            // inicializacion de pantalla
            pnlBotonesCheckUser.Visible = true;
            pnlPregunta1.Visible = false;
            pnlBotonesPregunta1.Visible = false;
            pnlBotonConfirmacion.Visible = false;
            this.tbUserName.Focus();
        }
    }
    /// <summary>
    /// Muestra la primera pregunta de confirmación, en caso de que el usuario exista (cliente + trabajador configurado)
    /// </summary>
    protected void checkUser(object sender, EventArgs e)
    {

        SqlDataAdapter Ap;
        DataSet DS = new DataSet();
        
        bool resultadoError = false;
        string errorMsg = "";

        string host = Request.ServerVariables["SERVER_NAME"];
        // Configuration is read before the try, so an error reading it is not handled by the catch
        // blocks below.
        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(host);
        string ConStr = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        try
        {
            // -1 selects the user name rules in formatoCorrecto: allowed characters and at most 9
            // characters, so a 9-character value such as 12345678Z passes and a 10-character one
            // fails.
            resultadoError = ! formatoCorrecto(this.tbUserName.Text, -1, out errorMsg);
            if (resultadoError)
            {
                this.lblErrorCheckUser.Text = errorMsg;
            }
            else
            {
                // The configured empresaNavision prefix is concatenated straight into the table
                // names, so it must combine with the appended suffixes into valid bracketed
                // identifiers; only the entered value goes in as a parameter. checkPregunta1 and
                // regenerarPassword rebuild the same query.
                string strConsultaSQL = "Select Trabajador.[Cód_ trabajador], Cliente.* from ";
                strConsultaSQL = strConsultaSQL + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Trabajador] Trabajador, ";
                strConsultaSQL = strConsultaSQL + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Cliente] Cliente ";

                strConsultaSQL = strConsultaSQL + "where Trabajador.[Cód_ trabajador] = Cliente.[Cód_ cliente] ";
                strConsultaSQL = strConsultaSQL + "AND Cliente.[N_I_F_] = @nif and ";
                strConsultaSQL = strConsultaSQL + "[Acceso portal trabajadores]=1";

  

                ConfigComun c = new ConfigComun();
                // For hosts where Es2009 is false the query is rewritten by getQuery2015, so
                // column names read from the result must go through GetConverted the same way.
                strConsultaSQL = c.Es2009(host) ? strConsultaSQL : c.getQuery2015(strConsultaSQL);

                Ap = new SqlDataAdapter(strConsultaSQL, ConStr);
                // The entered value is upper-cased, so the lookup matches stored values in upper
                // case whatever the user typed.
                Ap.SelectCommand.Parameters.AddWithValue("@nif", this.tbUserName.Text.ToUpper());
                Ap.Fill(DS, "Trabajador");

                // Only the presence of a matching row decides the next screen.
                if (DS.Tables["Trabajador"].Rows.Count > 0)
                {
                    string codTrabajador = DS.Tables["Trabajador"].Rows[0][GetConverted(host, "Cód_ trabajador")].ToString();
                }
                else
                {
                    resultadoError = true;
                    // The message is the NO_TRABAJADOR entry of the localized error list followed
                    // by the upper-cased input.
                    this.lblErrorCheckUser.Text = Multiidioma.getTextoResetPwdIdioma(Multiidioma.ERRORES_USUARIO, UICulture)[NO_TRABAJADOR] + this.tbUserName.Text.ToUpper();
                }
            }
            if (resultadoError)
            {
                this.lblErrorCheckUser.Visible = true;
                this.tbUserName.Focus();
            }
            else
            {
                this.lblErrorCheckUser.Text = "";

                // Locking the box keeps the identifier fixed, since the later steps repeat the
                // lookup with whatever it holds.
                this.tbUserName.ReadOnly = true;

                this.pnlBotonesCheckUser.Visible = false;
                this.pnlPregunta1.Visible = true;
                this.pnlBotonesPregunta1.Visible = true;
                this.pnlPregunta2.Visible = true;

                string pregunta = this.lblPregunta1.Text;
                // The returned 1 is stored in the hidden field; checkPregunta1 passes the literal
                // 1 to formatoCorrecto rather than reading this field.
                int numPregunta = getPreguntaConfirmacion(out pregunta);
                this.hiNumPregunta1.Value = numPregunta.ToString();
                this.lblPregunta1.Text = pregunta;
                this.tbRespuesta1.Text = "";
                // Six matches the length formatoCorrecto demands for this answer.
                this.tbRespuesta1.MaxLength = 6;

                this.lblErrorPregunta1.Text = "";

              // The session table is looked up by the typed user name; with no row the second
              // question panel is hidden, and checkPregunta1 then expects an empty second answer.
              DataTable dtrow = get_textoPregunta2(this.tbUserName.Text,dtConfigGeneral.Rows[0]["empresaNavision"].ToString(),host);

              if(dtrow.Rows.Count > 0)
              {
                  // Stored question text is enciphered with a shift of 10 and decoded with
                  // descifrar before display.
                  this.lblPregunta2.Text = "<strong>" + descifrar(dtrow.Rows[0]["pregunta"].ToString(),10) + "</strong>";
              }
              else
              {
                  this.pnlPregunta2.Visible = false;
              }

              

                this.tbRespuesta1.Focus();
            } 
        }
        catch (NullReferenceException)
        {
            // A NullReferenceException inside the step sends the user to the start page; other
            // exceptions are logged and rethrown.
            Response.Redirect("../default.aspx");
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            throw ex;
        }
    }
    /// <summary>
    /// Volver desde la primera pregunta de confirmación hacia el usuario y contraseña
    /// </summary>
    protected void volverACheckUser(object sender, EventArgs e)
    {
        try
        {
            // Inicializar labels error 
            this.lblErrorCheckUser.Text = "";

            this.tbUserName.ReadOnly = false;

            this.pnlBotonesCheckUser.Visible = true;
            this.pnlPregunta1.Visible = false;
            this.pnlBotonesPregunta1.Visible = false;
            // Hiding both question panels returns the page to the state set on first load.
            this.pnlPregunta2.Visible = false;

            this.tbUserName.Focus();
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            throw ex;
        }
    }

    /// <summary>
    /// Passes a column name through the same getQuery2015 conversion applied to the query when
    /// Es2009 is false, so DataRow lookups use the name the rewritten query returns.
    /// </summary>
    private static string GetConverted(string dominius, string cadena)
    {
        ConfigComun cConfig = new ConfigComun();
        return !cConfig.Es2009(dominius) ? cConfig.getQuery2015(cadena): cadena;
    }

    /// <summary>
    ///  Chequea si lo introducido en la primera pregunta de confirmación es correcto, si es así habilita
    /// la pantalla para la segunda pregunta
    /// </summary>
    protected void checkPregunta1(object sender, EventArgs e)
    {
        SqlDataAdapter Ap;
        string strConsultaSQL;
        DataSet DS = new DataSet();
        DataRow row;
        bool resultadoError = false;

        string host = Request.ServerVariables["SERVER_NAME"];
        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(host);
        string ConStr = dtConfigGeneral.Rows[0]["ConectionString"].ToString();

        try
        {
            // Repeats checkUser's lookup with the locked user name, so the answers are checked
            // against the current database row.
            strConsultaSQL = "Select Trabajador.[Cód_ trabajador], Cliente.* from ";
            strConsultaSQL = strConsultaSQL + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Trabajador] Trabajador, ";
            strConsultaSQL = strConsultaSQL + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Cliente] Cliente ";

            strConsultaSQL = strConsultaSQL + "where Trabajador.[Cód_ trabajador] = Cliente.[Cód_ cliente] ";
            strConsultaSQL = strConsultaSQL + "AND Cliente.[N_I_F_] = @nif and ";
            strConsultaSQL = strConsultaSQL + "[Acceso portal trabajadores]=1";

            ConfigComun c = new ConfigComun();
            strConsultaSQL = c.Es2009(host) ? strConsultaSQL : c.getQuery2015(strConsultaSQL);

            Ap = new SqlDataAdapter(strConsultaSQL, ConStr);
            Ap.SelectCommand.Parameters.AddWithValue("@nif", this.tbUserName.Text.ToUpper());
            Ap.Fill(DS, "Trabajador");

            DataTable dtrow;
            string respuesta;

            if (DS.Tables["Trabajador"].Rows.Count > 0)
            {
                row = DS.Tables["Trabajador"].Rows[0];
                string codTrabajador = row[GetConverted(host, "Cód_ trabajador")].ToString();

                string preguntaConfirmacion = "";
                // CHEQUEAR LA PREGUNTA 1
                string errorMsgP1 = "";

                // The literal 1 equals NASS, so the answer must be exactly six characters that
                // parse as an integer, for example 012345.
                resultadoError = ! formatoCorrecto(this.tbRespuesta1.Text, 1, out errorMsgP1);
                if (resultadoError)
                {
                    this.lblErrorPregunta1.Text = errorMsgP1;
                }

                if (!resultadoError)
                {
                     // The expected value is looked up by the worker code from the row, not by the
                     // entered value; an empty result is reported with the not-informed message.
                     preguntaConfirmacion = Datos.getUltimos6DigitosNASSEmpleado(row[GetConverted(host, "Cód_ trabajador")].ToString(), host);
                    if (String.IsNullOrEmpty(preguntaConfirmacion))
                    {
                        resultadoError = true;
                        this.lblErrorPregunta1.Text = Multiidioma.getTextoResetPwdIdioma(Multiidioma.ERRORES_NO_INFORMADO, UICulture)[NASS];
                    }

                    // The comparison ignores case and runs only when the format check and the
                    // lookup succeeded.
                    if (! resultadoError && ! preguntaConfirmacion.ToUpper().Equals(this.tbRespuesta1.Text.ToUpper()))
                    {
                        resultadoError = true;
                        this.lblErrorPregunta1.Text = Multiidioma.getTextoResetPwdIdioma(Multiidioma.ERRORES_NO_COINCIDE, UICulture)[NASS];
                    }
                }
            }
            else
            {
                resultadoError = true;
                // When no row matches, answer one is not checked but the second answer is still
                // compared below.
                this.lblErrorPregunta1.Text = Multiidioma.getTextoResetPwdIdioma(Multiidioma.ERRORES_USUARIO, UICulture)[NO_CLIENTE] + this.tbUserName.Text.ToUpper();
            }


            dtrow = get_textoPregunta2(this.tbUserName.Text, dtConfigGeneral.Rows[0]["empresaNavision"].ToString(), host);


            // With no session row the expected answer is the empty string, so this check passes
            // only when the second answer box is empty.
            respuesta = dtrow.Rows.Count > 0 ? descifrar(dtrow.Rows[0]["respuesta"].ToString(), 10) : "";

            // This comparison is exact and case-sensitive, unlike answer one, and its message
            // overwrites any earlier error text on the same label.
            if (this.tbRespuesta2.Text != respuesta)
            {
                resultadoError = true;
                this.lblErrorPregunta1.Text = "Respuesta incorrecta a la pregunta";
            }

            // Si todo es correcto pasar a la pantalla de confirmación
            if (resultadoError == false)
            {
                this.lblErrorPregunta1.Text = "";
                this.tbRespuesta1.ReadOnly = true;

                this.pnlBotonesPregunta1.Visible = false;
                this.pnlBotonConfirmacion.Visible = true;
                this.lblConfirmacion.Text = Multiidioma.getTextoResetPwdIdioma(Multiidioma.MENSAJES_GENERAL, UICulture)[CONFIRMACION];
                this.btnSeguirConfirmacion.Focus();
            }
            else
            {
                this.tbRespuesta1.Focus();
            }
        }
        catch (NullReferenceException)
        {
            Response.Redirect("../default.aspx");
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            throw ex;
        }
    }
    /// <summary>
    /// Vuelve desde la pantalla de confirmación a la primera pregunta de confirmación
    /// </summary>
    protected void volverAPregunta1(object sender, EventArgs e)
    {
        try
        {
            // Inicializar labels error 
            this.lblErrorPregunta1.Text = "";

            this.tbRespuesta1.ReadOnly = false;

            this.pnlBotonesPregunta1.Visible = true;
            this.pnlBotonConfirmacion.Visible = false;

            this.lblErrorEnvio.Text = "";

            this.tbRespuesta1.Focus();

        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            throw ex;
        }
    }
    /// <summary>
    /// Borra la contraseña cifrada del trabajador
    /// </summary>
    protected void regenerarPassword(object sender, EventArgs e)
    {
        SqlDataAdapter Ap;
        string strConsultaSQL;
        DataSet DS = new DataSet();
        DataRow row;

        string host = Request.ServerVariables["SERVER_NAME"];
        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(host);
        string ConStr = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        try
        {
            // The confirmation panel is hidden up front and shown again only in the catch block,
            // so a failure leaves the button available for another try.
            this.pnlBotonConfirmacion.Visible = false;
            this.lblErrorEnvio.Text = "";

            this.lblMessageGeneral.ForeColor = System.Drawing.Color.Black;

            strConsultaSQL = "Select Trabajador.[Cód_ trabajador], Cliente.* from ";
            strConsultaSQL = strConsultaSQL + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Trabajador] Trabajador, ";
            strConsultaSQL = strConsultaSQL + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Cliente] Cliente ";

            strConsultaSQL = strConsultaSQL + "where Trabajador.[Cód_ trabajador] = Cliente.[Cód_ cliente] ";
            strConsultaSQL = strConsultaSQL + "AND Cliente.[N_I_F_] = @nif and ";
            strConsultaSQL = strConsultaSQL + "[Acceso portal trabajadores]=1";

            ConfigComun c = new ConfigComun();
            strConsultaSQL = c.Es2009(host) ? strConsultaSQL : c.getQuery2015(strConsultaSQL);

            Ap = new SqlDataAdapter(strConsultaSQL, ConStr);
            Ap.SelectCommand.Parameters.AddWithValue("@nif", this.tbUserName.Text.ToUpper());
            Ap.Fill(DS, "Trabajador");

            if (DS.Tables["Trabajador"].Rows.Count > 0)
            {
                row = DS.Tables["Trabajador"].Rows[0];

                // Only the first matching row's worker code is used; actualizarTrabajador performs
                // the write.
                this.actualizarTrabajador(row[GetConverted(host,"Cód_ trabajador")].ToString());


            }
            
            // The success text is set after the lookup whatever its row count; only an exception
            // leads to the failure text.
            this.lblMessageGeneral.Text = Multiidioma.getTextoResetPwdIdioma(Multiidioma.MENSAJES_GENERAL, UICulture)[RESULTADO_OK];
            this.lblMessageGeneral.Visible = true;
        }
        catch (Exception ex)
        {
            Utilidades.grabarLogErrores(ex);
            this.lblErrorEnvio.Text = Multiidioma.getTextoResetPwdIdioma(Multiidioma.MENSAJES_GENERAL, UICulture)[RESULTADO_KO];
            this.lblMessageGeneral.ForeColor = System.Drawing.Color.Red;
            this.pnlBotonConfirmacion.Visible = true;
        }
    }
    /// <summary>
    /// Obtiene la pregunta de confirmación para cuando la contraseña del trabajador sea regenerada
    /// </summary>
    private int getPreguntaConfirmacion(out string pPregunta)
    {
        // Always FECHA_NACIMIENTO, so the text shown is entry 1 of the PREGUNTAS_NIVEL_2 list,
        // wrapped in strong tags.
        int result = FECHA_NACIMIENTO;

                pPregunta = "<strong>" + Multiidioma.getTextoResetPwdIdioma(Multiidioma.PREGUNTAS_NIVEL_2, UICulture)[result] + "</strong>";
        

        return result;
    }

  

    /// <summary>
    /// Returns true when pValor is acceptable for the step chosen by pPregunta, and otherwise sets
    /// pMensaje to the localized reason. The Datos.esTextBoxCorrecto character check runs first for
    /// every step. Then -1 allows up to 9 characters, and NASS (1) needs exactly six characters
    /// that parse as an integer. Any other pPregunta value returns false with an empty message.
    /// </summary>
    private bool formatoCorrecto(string pValor, int pPregunta, out string pMensaje)
    {
        pMensaje = "";

        if (!Datos.esTextBoxCorrecto(pValor))
        {
            pMensaje = Multiidioma.getTextoResetPwdIdioma(Multiidioma.MENSAJES_GENERAL, UICulture)[CARACTERES_INCORRECTOS];
            return false;
        }
        switch (pPregunta)
        {
            case -1:
                if (pValor.Length > 9)
                {
                    pMensaje = Multiidioma.getTextoResetPwdIdioma(Multiidioma.MENSAJES_GENERAL, UICulture)[FORMATO_INCORRECTO];
                    return false;
                };


              
                break;
            case NASS:
                if (pValor.Length != 6)
                {
                    pMensaje = Multiidioma.getTextoResetPwdIdioma(Multiidioma.MENSAJES_GENERAL, UICulture)[FORMATO_INCORRECTO];
                    return false;
                }
                else
                {
                    int n1;
                    if (!Int32.TryParse(pValor, out n1))
                    {
                        pMensaje = Multiidioma.getTextoResetPwdIdioma(Multiidioma.MENSAJES_GENERAL, UICulture)[FORMATO_INCORRECTO];

                    }
                    // TryParse is repeated for the return value; the message above is set only
                    // when it fails.
                    return Int32.TryParse(pValor, out n1);
                }
            
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the rows of the empresa-prefixed Sesion Usuarios PT table whose usuario column
    /// equals codTraba. Callers read pregunta and respuesta from row 0 and treat an empty table as
    /// no second question.
    /// </summary>
    private DataTable get_textoPregunta2(string codTraba, string empresa, string dominius)
    {
        
        DataSet DSSesiones = new DataSet();

        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(dominius);
        string ConStr = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        try
        {
           
            string strConsultaSQL = "SELECT * FROM "+empresa+"$Sesion Usuarios PT] WHERE "+empresa+"$Sesion Usuarios PT].[usuario]=@usuario";

            ConfigComun c = new ConfigComun();
            strConsultaSQL = c.Es2009(dominius) ? strConsultaSQL : c.getQuery2015(strConsultaSQL);

            // The adapter gets its own SqlConnection; Fill opens and closes a closed connection by
            // itself.
            SqlDataAdapter sqlAdp = new SqlDataAdapter(new SqlCommand(strConsultaSQL, new SqlConnection(ConStr)));
            sqlAdp.SelectCommand.Parameters.AddWithValue("@usuario", codTraba);

            sqlAdp.Fill(DSSesiones, "Sesiones");

            return DSSesiones.Tables["Sesiones"];



        }
        catch (Exception ex)
        {

            throw ex;
        }
     
    }

    /// <summary>
    /// Blanks the Password Encriptado column for the worker whose code matches the upper-cased
    /// pCodTrabajador and who has portal access. SqlCommandBuilder derives the UPDATE from the
    /// SELECT, which needs the table's key columns, supplied here by Trabajador.*.
    /// </summary>
    private void actualizarTrabajador(string pCodTrabajador)
    {
        SqlDataAdapter Ap;
        string strConsultaSQL;
        DataSet DS = new DataSet();

        string host = Request.ServerVariables["SERVER_NAME"];
        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(host);
        string ConStr = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
        try
        {

            strConsultaSQL = "Select Trabajador.* from ";
            strConsultaSQL = strConsultaSQL + dtConfigGeneral.Rows[0]["empresaNavision"].ToString() + "$Trabajador] Trabajador ";

            strConsultaSQL = strConsultaSQL + "where ";
            strConsultaSQL = strConsultaSQL + "Trabajador.[Cód_ trabajador] = @codTrabajador and ";
            strConsultaSQL = strConsultaSQL + "[Acceso portal trabajadores]=1";

            ConfigComun c = new ConfigComun();
            strConsultaSQL = c.Es2009(host) ? strConsultaSQL : c.getQuery2015(strConsultaSQL);

            Ap = new SqlDataAdapter(strConsultaSQL, ConStr);
            Ap.SelectCommand.Parameters.AddWithValue("@codTrabajador", pCodTrabajador.ToUpper());
            Ap.Fill(DS, "Trabajador");

            SqlCommandBuilder Cb = new SqlCommandBuilder(Ap);

            foreach (DataRow row in DS.Tables["Trabajador"].Rows)
            {
                row["Password Encriptado"] = "";
                
                // Update sends every modified row and then accepts the changes, so each call
                // inside the loop writes only rows changed since the previous call.
                Ap.Update(DS.Tables["Trabajador"]);
            }

        }
        catch (Exception ex)
        {

            Utilidades.grabarLogErrores(ex);
            throw ex;
        }
    }

    /// <summary>
    /// Alphabet for the shift cipher in cifrar and descifrar; a character's position is its first
    /// occurrence, so the comma that appears twice maps to its first position.
    /// </summary>
    private const string abc = "abcdefghijklmñnopqrstuvwxyzABCDEFGHIJKLMNÑOPQRSTUVWXYZ1234567890_-+,#$%&/()=¿?¡!|,.;:{}[]";
    /// <summary>
    /// Indexes into the MENSAJES_GENERAL list from Multiidioma.getTextoResetPwdIdioma.
    /// </summary>
    private const int NO_CONFIGURACION = 0;
    private const int DESACTIVADO = 1;
    private const int CONFIRMACION = 2;
    private const int RESULTADO_OK = 3;
    private const int RESULTADO_KO = 4;
    private const int CARACTERES_INCORRECTOS = 5;
    private const int FORMATO_INCORRECTO = 6;

    /// <summary>
    /// Indexes into the ERRORES_USUARIO list.
    /// </summary>
    private const int NO_EMAIL = 0;
    private const int NO_CLIENTE = 1;
    private const int NO_TRABAJADOR = 2;
    /// <summary>
    /// Question indexes; SEGUNDO_APELLIDO, FECHA_NACIMIENTO and CODIGO_POSTAL share values with the
    /// next group, so FECHA_NACIMIENTO and NASS are both 1.
    /// </summary>
    private const int SEGUNDO_APELLIDO = 0;
    private const int FECHA_NACIMIENTO = 1;
    private const int CODIGO_POSTAL = 2;
    /// <summary>
    /// Indexes into the ERRORES_NO_INFORMADO and ERRORES_NO_COINCIDE lists; NASS is also the
    /// formatoCorrecto case for answer one.
    /// </summary>
    private const int CUENTA_BANCARIA = 0;
    private const int NASS = 1;
    private const int NIF = 2;

    /// <summary>
    /// Shifts each alphabet character back by desplazamiento positions, wrapping past the start,
    /// and passes characters outside abc through unchanged. With a shift of 10, k (position 10)
    /// becomes a (position 0). A shift of zero or less, or one not below abc's length, returns an
    /// empty string rather than the input.
    /// </summary>
    static string descifrar(string mensaje, int desplazamiento)
    {
        string mensajeDescifrado = "";
        if (desplazamiento > 0 && desplazamiento < abc.Length)
        {
            for (int i = 0; i < mensaje.Length; i++)
            {
                int posicionMensaje = getPosABC(mensaje[i]);
                if (posicionMensaje != -1)
                {
                    int posicionAbc = posicionMensaje - desplazamiento;

                    // Negative positions wrap by whole alphabet lengths; one pass suffices because
                    // the shift is below the length.
                    while (posicionAbc < 0)
                    {
                        posicionAbc += abc.Length;
                    }
                    mensajeDescifrado += abc[posicionAbc];
                }
                else
                {
                    mensajeDescifrado += mensaje[i].ToString();
                }

            }
        }
        return mensajeDescifrado;
    }

    /// <summary>
    /// Inverso de descifrar: desplaza cada carácter del alfabeto hacia delante.
    /// </summary>
    public static string cifrar(string mensaje, int desplazamiento)
    {
        string mensajeCifrado = "";
        for (int i = 0; i < mensaje.Length; i++)
        {
            int posicionMensaje = getPosABC(mensaje[i]);
            // Forward shift wrapped by modulo, so a becomes k with a shift of 10, and descifrar
            // with the same shift restores it; this method makes no shift range check.
            mensajeCifrado += posicionMensaje != -1 ? abc[(posicionMensaje + desplazamiento) % abc.Length].ToString() : mensaje[i].ToString();
        }
        return mensajeCifrado;
    }

    /// <summary>
    /// Linear search returning the first index of caracter in abc, or -1 when absent.
    /// </summary>
    static int getPosABC(char caracter)
    {
        for (int i = 0; i < abc.Length; i++)
        {
            if (caracter == abc[i])
            {
                return i;
            }
        }
        return -1;
    }
}
