/*
 * Test infrastructure that starts the whole portal for one xUnit collection and lets tests use it
 * like a browser. `Sitio` copies src/ to a fresh temp folder and picks free ports. It passes them
 * as environment variables to portal.sh, which starts the services. It then builds a second
 * database with 2015 names for d2015.localhost, polls until the login page answers, and tears
 * everything down in Dispose. It also overrides this process's BDPortal connection string so that
 * direct calls to portal classes hit the same sample database. `Navegador` keeps cookies per
 * instance, follows same-site redirects by hand with a fixed Host header, and rebuilds ASP.NET
 * postbacks from the hidden fields of the page it last received.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using PortalWebTrabajadores.Classes;
using Xunit;

/// <summary>
/// Arranca, en puertos libres de 127.0.0.1 y sobre una copia de src/, la base de ejemplo con el sustituto de
/// SQL Server, el FTPS y el sitio (portal.sh servicios); además una base con los nombres de 2015 para el
/// dominio d2015.localhost. Lo para todo al acabar.
/// </summary>
public class Sitio : IDisposable
{
    /// <summary>
    /// Two folders up from the test binaries.
    /// </summary>
    public static readonly string Raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
    /// <summary>
    /// A unique folder for each fixture, so parallel or leftover runs never share files.
    /// </summary>
    public readonly string Run = Path.Combine(Path.GetTempPath(), "portal-pruebas-" + Guid.NewGuid().ToString("N"));
    public readonly string Url;
    public readonly string Conexion;
    /// <summary>
    /// Every variable here is set on each child process that Ejecutar starts. This is how portal.sh
    /// learns the site path and ports.
    /// </summary>
    readonly Dictionary<string, string> entorno = new Dictionary<string, string>();
    /// <summary>
    /// The server for the 2015 database. It is started outside portal.sh, so Dispose kills it
    /// separately.
    /// </summary>
    Process tds2015;

    public Sitio()
    {
        string site = Path.Combine(Run, "sitio");
        Directory.CreateDirectory(Run);
        // The site runs from a copy, so logs and registered domains written during tests do not
        // touch src/.
        Ejecutar("cp", "-r '" + Path.Combine(Raiz, "src") + "' '" + site + "'");
        // A port in 30000–39999 rounded down to a multiple of 32. For example, 35017 / 32 = 1094,
        // and 1094 × 32 = 35008.
        int ftp = new Random().Next(30000, 40000) / 32 * 32;
        entorno["PORTAL_SITE"] = site;
        entorno["PORTAL_RUN"] = Run;
        entorno["PORTAL_PORT"] = PuertoLibre().ToString();
        entorno["FCGI_PORT"] = PuertoLibre().ToString();
        entorno["SQL_PORT"] = PuertoLibre().ToString();
        entorno["FTP_PORT"] = ftp.ToString();
        Url = "http://localhost:" + entorno["PORTAL_PORT"] + "/";
        Conexion = "Data Source=127.0.0.1," + entorno["SQL_PORT"] + ";Initial Catalog=portal;User ID=portal;Password=portal";

        // Las llamadas directas a las clases del portal leen BDPortal de la configuración de este proceso.
        ConnectionStringSettings bd = ConfigurationManager.ConnectionStrings["BDPortal"];
        // Configuration elements are read-only once loaded. Clearing the private readOnly flag
        // through reflection lets the connection string be replaced in memory.
        typeof(ConfigurationElement).GetField("readOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(bd, false);
        bd.ConnectionString = Conexion;

        // This must run before CrearBase2015, because that method inserts into the main database
        // through Conexion.
        Ejecutar("bash", "'" + Path.Combine(Raiz, "portal.sh") + "' servicios");
        CrearBase2015();
        Esperar();
    }

    /// <summary>
    /// Creates the sample database, dumps it to SQL, and strips accents from the dump with
    /// getQuery2015. It then drops one table, rebuilds the file from the script and serves it on
    /// its own port. Finally, a configuration row points d2015.localhost at that port.
    /// </summary>
    void CrearBase2015()
    {
        string db = Path.Combine(Run, "portal2015.db"), puerto = PuertoLibre().ToString();
        Ejecutar("bash", "'" + Path.Combine(Raiz, "portal.sh") + "' crear_bd '" + db + "'");
        string esquema = Ejecutar("sqlite3", "'" + db + "' .dump");
        // The rename also changes quoted values, so the table dropped here is named without its
        // accent.
        File.WriteAllText(db + ".sql", new ConfigComun().getQuery2015(esquema) + "DROP TABLE [Actividad economica];");
        File.Delete(db);
        Ejecutar("sqlite3", "'" + db + "' < '" + db + ".sql'");
        tds2015 = Process.Start(new ProcessStartInfo("mono", "'" + Path.Combine(Raiz, "stubs/TdsServer/bin/TdsServer.exe") + "' " + puerto + " '" + db + "'") { UseShellExecute = false, RedirectStandardOutput = true });
        using (SqlConnection c = new SqlConnection(Conexion))
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO [Config General Portal] ([DominioCliente],[empresaNavision],[ConectionString],[anexos],[cssfile],[favicon]) VALUES (@d, '[DEMO', @c, @a, '', '')", c);
            cmd.Parameters.AddWithValue("@d", "d2015.localhost");
            cmd.Parameters.AddWithValue("@c", Conexion.Replace(entorno["SQL_PORT"], puerto));
            cmd.Parameters.AddWithValue("@a", Path.Combine(Run, "anexos"));
            c.Open();
            cmd.ExecuteNonQuery();
        }
    }

    void Esperar()
    {
        // Up to 240 tries 500 ms apart, which is about two minutes. Connection errors while the
        // site starts are retried, and the site counts as ready once the page contains the Login1
        // control.
        for (int i = 0; i < 240; i++)
        {
            try
            {
                if (new Navegador(this).Get("default.aspx").Contains("Login1"))
                    return;
            }
            catch (WebException) { }
            Thread.Sleep(500);
        }
        throw new TimeoutException("el sitio no responde en " + Url);
    }

    static int PuertoLibre()
    {
        // Port 0 makes the OS pick a free port, which is read back and released so the service can
        // bind to it.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int p = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return p;
    }

    string Ejecutar(string orden, string argumentos)
    {
        // Runs through bash -c inside double quotes, so any double quotes in the arguments are
        // escaped. Paths are wrapped in single quotes by the callers.
        ProcessStartInfo psi = new ProcessStartInfo("bash", "-c \"" + orden + " " + argumentos.Replace("\"", "\\\"") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
        foreach (KeyValuePair<string, string> e in entorno) psi.EnvironmentVariables[e.Key] = e.Value;
        using (Process p = Process.Start(psi))
        {
            // Output is read to the end before WaitForExit, so a full pipe cannot block the child
            // process.
            string salida = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // A non-zero exit code aborts fixture setup with the command that failed.
            if (p.ExitCode != 0) throw new Exception(orden + " " + argumentos + " terminó con " + p.ExitCode);
            return salida;
        }
    }

    /// <summary>Consulta la base de ejemplo por el sustituto de SQL Server y devuelve la primera columna de la primera fila.</summary>
    public object Valor(string sql, string parametro)
    {
        using (SqlConnection c = new SqlConnection(Conexion))
        {
            SqlCommand cmd = new SqlCommand(sql, c);
            // The query must name its single parameter @p.
            cmd.Parameters.AddWithValue("@p", parametro);
            c.Open();
            return cmd.ExecuteScalar();
        }
    }

    public void Dispose()
    {
        // Each step has its own try, so one failure does not stop the ones after it.
        try { Ejecutar("bash", "'" + Path.Combine(Raiz, "portal.sh") + "' parar"); } catch { }
        try { tds2015.Kill(); } catch { }
        try { Directory.Delete(Run, true); } catch { }
    }
}

/// <summary>
/// Every test class marked [Collection("sitio")] shares one Sitio instance. xUnit runs those
/// classes one after another, not in parallel.
/// </summary>
[CollectionDefinition("sitio")]
public class ColeccionSitio : ICollectionFixture<Sitio> { }

/// <summary>
/// Un usuario con su navegador: guarda las cookies, sigue las redirecciones con el mismo Host y envía los
/// formularios de ASP.NET con los campos ocultos de la última página.
/// </summary>
public class Navegador
{
    readonly Sitio sitio;
    readonly string host;
    /// <summary>
    /// Cookies, including the authentication one, live only as long as this instance, so a new
    /// Navegador starts logged out.
    /// </summary>
    readonly CookieContainer cookies = new CookieContainer();
    /// <summary>
    /// Starts empty, so an Enviar before any Get posts only the fields it is given.
    /// </summary>
    public string Pagina = "";
    public string UrlActual;
    public string UltimaRedireccion;
    public string Disposicion;
    public byte[] Bytes;

    public Navegador(Sitio sitio, string host = "localhost") { this.sitio = sitio; this.host = host; }

    public string Get(string ruta) { return Pedir(ruta, null); }

    /// <summary>
    /// Envía el formulario de la página actual con los campos dados. Sin HttpUtility: en Mono pasa la
    /// configuración del proceso a la del sitio web y las llamadas directas pierden BDPortal.
    /// </summary>
    public string Enviar(params string[] campos)
    {
        StringBuilder cuerpo = new StringBuilder();
        Dictionary<string, string> valores = new Dictionary<string, string>();
        // Relies on ASP.NET's attribute order (type, name, id, value) for hidden fields such as
        // __VIEWSTATE. Values are HTML-decoded before being re-encoded for the post.
        foreach (Match m in Regex.Matches(Pagina, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            valores[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        // Fields come as name/value pairs and override hidden fields of the same name, so the
        // count must be even.
        for (int i = 0; i < campos.Length; i += 2)
            valores[campos[i]] = campos[i + 1];
        foreach (KeyValuePair<string, string> v in valores)
            cuerpo.Append(cuerpo.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(v.Key)).Append('=').Append(Uri.EscapeDataString(v.Value));
        // Posts back to the page that was last loaded, as an ASP.NET form does.
        return Pedir(UrlActual, cuerpo.ToString());
    }

    public string Login(string nif, string password)
    {
        Get("default.aspx");
        return Enviar("ctl00$contenido$Login1$UserName", nif, "ctl00$contenido$Login1$Password", password, "ctl00$contenido$Login1$LoginButton", "Entrar");
    }

    string Pedir(string ruta, string cuerpo)
    {
        UltimaRedireccion = null;
        Uri uri = new Uri(new Uri(sitio.Url), ruta);
        for (int saltos = 0; ; saltos++)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
            // The site chooses its configuration row by this host name, so d2015, ftps, red and
            // nuevo reach different setups on the same port.
            req.Host = host;
            req.CookieContainer = cookies;
            // Redirects are followed by hand so that each Location is recorded and the Host header
            // is kept.
            req.AllowAutoRedirect = false;
            if (cuerpo != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                byte[] datos = Encoding.UTF8.GetBytes(cuerpo);
                using (Stream s = req.GetRequestStream()) s.Write(datos, 0, datos.Length);
            }
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                resp.GetResponseStream().CopyTo(ms);
                // Up to 5 redirects are followed. A sixth 302 is returned as if it were the final
                // page.
                if ((int)resp.StatusCode == 302 && saltos < 5)
                {
                    UltimaRedireccion = resp.Headers["Location"];
                    // An absolute URL is not followed. Pagina becomes empty, while UrlActual keeps
                    // the previous page.
                    if (!UltimaRedireccion.StartsWith("/") && UltimaRedireccion.Contains("://")) return Pagina = "";
                    uri = new Uri(uri, UltimaRedireccion);
                    // After a redirect, the request turns into a plain GET.
                    cuerpo = null;
                    continue;
                }
                // Stored without the leading slash, for example "MemberPages/descargas.aspx".
                UrlActual = uri.PathAndQuery.TrimStart('/');
                Disposicion = resp.Headers["Content-Disposition"];
                Bytes = ms.ToArray();
                return Pagina = Encoding.UTF8.GetString(Bytes);
            }
        }
    }

    /// <summary>El texto de un control de la página por su id (span o label).</summary>
    public string Texto(string id)
    {
        // The id only has to end with the given text, so ASP.NET prefixes such as ctl00_contenido_
        // still match. The inner HTML runs up to the first closing span, and the result is null if
        // none is found.
        Match m = Regex.Match(Pagina, "id=\"[^\"]*" + id + "\"[^>]*>(.*?)</span>", RegexOptions.Singleline);
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }
}
