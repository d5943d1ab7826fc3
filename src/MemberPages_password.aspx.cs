/*
 * Handles the form where the signed-in worker changes their password and saves a security
 * question. cambiarPassword first rejects any field that Datos.esTextBoxCorrecto refuses, and any
 * password longer than 10 characters. It then loads the worker row for Session["trabajador"] and
 * checks the current password. It stores the new hash only when the current password matches, the
 * new one differs from it and the confirmation agrees. After that it saves the question and
 * answer, clears Session["cambiar_password"] and shows the downloads link. Every exception ends in
 * the master page's error label and the error log.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Classes = PortalWebTrabajadores.Classes;

/// <summary>
/// Cambio de contraseña y de la pregunta de seguridad del trabajador en sesión.
/// </summary>
public class MemberPages_password : CommonMemberPage
{
    protected TextBox tbPasswordActual;
    protected TextBox tbPasswordNueva;
    protected TextBox tbPasswordConfirmacion;
    protected TextBox tbPregunta;
    protected TextBox tbRespuesta;
    protected Label lblMensaje;
    protected HyperLink hlDescargas;

    protected void cambiarPassword(object sender, EventArgs e)
    {
        MemberPages_MasterPage mp = (MemberPages_MasterPage)Master;
        String dominius = Request.ServerVariables["SERVER_NAME"];
        try
        {
            string actual = tbPasswordActual.Text, nueva = tbPasswordNueva.Text, confirmacion = tbPasswordConfirmacion.Text;

            // Avoid SQL Injection
            if (!Datos.esTextBoxCorrecto(actual) || !Datos.esTextBoxCorrecto(nueva) || !Datos.esTextBoxCorrecto(confirmacion) ||
                !Datos.esTextBoxCorrecto(tbPregunta.Text) || !Datos.esTextBoxCorrecto(tbRespuesta.Text))
            {
                throw new Exception("El usuario y la contraseña contienen carácteres no válidos.");
            }

            // A password could be max 10 characters
            if (actual.Length > 10 || nueva.Length > 10 || confirmacion.Length > 10)
            {
                throw new Exception("Usuario y/o contraseña incorrecta.");
            }

            DataTable dtConfigGeneral = Classes.ConfigComun.getConfigGeneral(dominius);
            string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();
            string cadenaCon = dtConfigGeneral.Rows[0]["ConectionString"].ToString();
            Classes.ConfigComun comun = new Classes.ConfigComun();
            bool es2009 = comun.Es2009(dominius);
            Datos oDatos = new Datos();

            string strConsultaSQL = "Select Trabajador.* from " + empresaNavision + "$Trabajador] Trabajador where Trabajador.[Cód_ trabajador] = @codTrabajador";
            // For domains that are not 2009 the same query is passed through getQuery2015 before
            // it runs.
            strConsultaSQL = es2009 ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);
            SqlDataAdapter sqlDataAdapterTrabajador = new SqlDataAdapter(strConsultaSQL, cadenaCon);
            sqlDataAdapterTrabajador.SelectCommand.Parameters.AddWithValue("@codTrabajador", Session["trabajador"].ToString());
            DataSet dsTrabajador = new DataSet();
            sqlDataAdapterTrabajador.Fill(dsTrabajador, "Trabajador");
            // If no row exists for the session's worker code, Rows[0] throws, and the catch below
            // reports it.
            DataRow dr = dsTrabajador.Tables["Trabajador"].Rows[0];

            string passwordGuardada = dr["Password encriptado"].ToString();
            // While no hash is stored, the typed current password must equal the last six digits
            // of the social security number. For example, a stored value of 28/12345678-90 keeps
            // the digits 281234567890, so the expected password is 567890. Once a hash exists, the
            // typed password is hashed the same way and compared with it.
            bool actualCorrecta = string.IsNullOrEmpty(passwordGuardada)
                ? actual.Equals(Datos.getUltimos6DigitosNASSEmpleado(Session["trabajador"].ToString(), dominius))
                : passwordGuardada.Equals(oDatos.Encriptar(actual));

            if (!actualCorrecta)
            {
                lblMensaje.Text = Multiidioma.getTextoIdioma(Multiidioma.ERROR_PASSWORD_1, UICulture);
            }
            else if (nueva.Equals(actual))
            {
                lblMensaje.Text = Multiidioma.getTextoIdioma(Multiidioma.ERROR_PASSWORD_2, UICulture);
            }
            else if (!nueva.Equals(confirmacion))
            {
                lblMensaje.Text = Multiidioma.getTextoIdioma(Multiidioma.ERROR_PASSWORD_3, UICulture);
            }
            else
            {
                dr["Password encriptado"] = oDatos.Encriptar(nueva);
                // The builder derives the UPDATE from the adapter's SELECT, so that SELECT must
                // return the table's key columns. It has to exist before Update runs.
                SqlCommandBuilder sqlCmdBuilderTrabajador = new SqlCommandBuilder(sqlDataAdapterTrabajador);
                sqlDataAdapterTrabajador.Update(dsTrabajador.Tables["Trabajador"]);

                strConsultaSQL = "SELECT * FROM " + empresaNavision + "$Sesion Usuarios PT] WHERE [usuario]=@usuario";
                // The question is saved only after the new password is written. If saving it
                // throws, the new password stays stored, but the flag below is not cleared and no
                // success message is shown.
                guardarPregunta(es2009 ? strConsultaSQL : comun.getQuery2015(strConsultaSQL), cadenaCon);

                Session["cambiar_password"] = "0";
                lblMensaje.Text = Multiidioma.getTextoIdioma(Multiidioma.MSG_PASSWORD_7, UICulture);
                hlDescargas.Visible = true;
            }
        }
        catch (Exception ex)
        {
            mp.txtError = "ERROR: " + ex.Message;
            Utilidades.grabarLogErrores(ex);
        }
    }

    /// <summary>
    /// Guarda la pregunta y la respuesta de seguridad cifradas como las lee resetPwd.
    /// </summary>
    private void guardarPregunta(string strConsultaSQL, string cadenaCon)
    {
        // The session row is looked up by Session["usuario"], not by the worker code used for the
        // password.
        SqlDataAdapter sqlDataAdapterSesion = new SqlDataAdapter(strConsultaSQL, cadenaCon);
        sqlDataAdapterSesion.SelectCommand.Parameters.AddWithValue("@usuario", Session["usuario"].ToString());
        DataSet dsSesion = new DataSet();
        sqlDataAdapterSesion.Fill(dsSesion, "Sesion");

        DataRow dr;
        // An existing row is edited and a missing one is added, so the command builder issues
        // either an UPDATE or an INSERT.
        if (dsSesion.Tables["Sesion"].Rows.Count > 0)
        {
            dr = dsSesion.Tables["Sesion"].Rows[0];
        }
        else
        {
            dr = dsSesion.Tables["Sesion"].NewRow();
            dr["usuario"] = Session["usuario"].ToString();
            dsSesion.Tables["Sesion"].Rows.Add(dr);
        }
        // Question and answer are stored only in the form that resetPwd.cifrar returns, never as
        // typed.
        dr["pregunta"] = resetPwd.cifrar(tbPregunta.Text, 10);
        dr["respuesta"] = resetPwd.cifrar(tbRespuesta.Text, 10);

        SqlCommandBuilder sqlCmdBuilderSesion = new SqlCommandBuilder(sqlDataAdapterSesion);
        sqlDataAdapterSesion.Update(dsSesion.Tables["Sesion"]);
    }
}
