using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using PortalWebTrabajadores.Classes;

/// <summary>
/// Comprobaciones de los datos introducidos y acceso a datos del trabajador.
/// </summary>
public class Datos
{
    /// <summary>
    /// Devuelve la forma almacenada en [Password encriptado] de una contraseña.
    /// </summary>
    public string Encriptar(string texto)
    {
        using (SHA256 sha = SHA256.Create())
        {
            return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(texto ?? "")));
        }
    }

    /// <summary>
    /// Últimos 6 dígitos del Nº de afiliación a la Seguridad Social del trabajador; "" si no está informado.
    /// </summary>
    public static string getUltimos6DigitosNASSEmpleado(string codTrabajador, string dominius)
    {
        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(dominius);
        string empresaNavision = dtConfigGeneral.Rows[0]["empresaNavision"].ToString();
        string strConsultaSQL = "select [Nº afiliación S_S_] from " + empresaNavision + "$Trabajador] where [Cód_ trabajador] = @codTrabajador";

        ConfigComun comun = new ConfigComun();
        strConsultaSQL = comun.Es2009(dominius) ? strConsultaSQL : comun.getQuery2015(strConsultaSQL);

        using (SqlConnection conexion = new SqlConnection(dtConfigGeneral.Rows[0]["ConectionString"].ToString()))
        {
            SqlCommand cmd = new SqlCommand(strConsultaSQL, conexion);
            cmd.Parameters.AddWithValue("@codTrabajador", codTrabajador ?? "");
            conexion.Open();
            string digitos = Regex.Replace(Convert.ToString(cmd.ExecuteScalar()), "[^0-9]", "");
            return digitos.Length < 6 ? "" : digitos.Substring(digitos.Length - 6);
        }
    }

    /// <summary>
    /// Evita la inyección de SQL: rechaza comillas, separadores de sentencia, comparadores y comentarios.
    /// </summary>
    public static bool esTextBoxCorrecto(string texto)
    {
        if (texto == null)
            return true;
        return texto.IndexOfAny("'\";<>=%\\".ToCharArray()) < 0 && !texto.Contains("--");
    }

    public static bool esNumCorrecto(string texto)
    {
        return !string.IsNullOrEmpty(texto) && Regex.IsMatch(texto, "^[0-9]+$");
    }

    /// <summary>
    /// Comprueba si existe el fichero del anexo donde anexo.ashx lo leería para el dominio.
    /// </summary>
    public static bool ExistsFile(string ruta, string dominius)
    {
        DataTable dtConfigGeneral = ConfigComun.getConfigGeneral(dominius);
        string anexos = dtConfigGeneral.Rows[0]["anexos"].ToString();
        try
        {
            return File.Exists(anexos == "" ? HostingEnvironment.MapPath(ruta) : anexos + ruta);
        }
        catch (InvalidOperationException)
        {
            // Sin carpeta de anexos la ruta se busca dentro del sitio; si no se puede mapear, no está.
            return false;
        }
    }
}
