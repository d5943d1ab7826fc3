/*
 * End-to-end tests that drive each portal feature over HTTP the way a browser would. Each test
 * creates a `Navegador` against the shared `Sitio`, performs a GET or postback, and then checks
 * the page HTML, a control's text, the URL it landed on, a captured redirect or raw response
 * bytes. Some tests also query the sample database through `Sitio.Valor`, or call the portal
 * classes in-process. Several tests change stored data (passwords, user settings, session
 * records), and some undo their change in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Xunit;

/// <summary>
/// Una prueba por trabajo del portal, por HTTP como lo usa un navegador, sobre el sitio que arranca Sitio.
/// </summary>
[Collection("sitio")]
public class PruebasTrabajos
{
    readonly Sitio sitio;
    /// <summary>
    /// Prefix that ASP.NET adds to the names of controls inside the master page's content
    /// placeholder. It is used to build form field names for postbacks.
    /// </summary>
    const string C = "ctl00$contenido$";

    public PruebasTrabajos(Sitio sitio) { this.sitio = sitio; }

    [Fact]
    public void Login_primera_vez_con_el_NASS_lleva_a_cambiar_la_password_y_queda_registrado()
    {
        Navegador n = new Navegador(sitio);
        n.Login("12345678z", "567890");
        Assert.Equal("MemberPages/password.aspx", n.UrlActual);
        // The NIF was typed in lowercase but is stored uppercased, so the session-log row is found
        // with "12345678Z" and is expected exactly once for employee T001.
        Assert.Equal(1L, Convert.ToInt64(sitio.Valor("select count(*) from [DEMO$Registro sesion PT] where [Usuario portal web] = @p and [Cod_ empleado] = 'T001'", "12345678Z")));
    }

    [Fact]
    public void Login_con_la_password_guardada_lleva_a_los_documentos_con_la_cookie_MentorAuth()
    {
        Navegador n = new Navegador(sitio);
        n.Login("87654321X", "clave2");
        Assert.Equal("MemberPages/descargas.aspx", n.UrlActual);
        // The SSO page redirects to an absolute URL on another host. Navegador does not follow it,
        // so the target, with the user appended as ssoauth, stays in UltimaRedireccion.
        n.Get("sso.aspx?tmpr0=http://intranet.test/app?x=1");
        Assert.Contains("ssoauth=87654321X", n.UltimaRedireccion);
    }

    [Fact]
    public void Login_rechaza_caracteres_no_validos_mas_de_10_caracteres_y_password_erronea()
    {
        Navegador n = new Navegador(sitio);
        // A quote in the user name triggers the invalid-characters error. A password longer than
        // 10 characters gets the generic credentials error instead.
        n.Login("8765'4321X", "clave2");
        Assert.Contains("carácteres no válidos", n.Texto("Errores"));
        n.Login("87654321X", "clave2clave2");
        Assert.Equal("ERROR: Usuario y/o contraseña incorrecta.", n.Texto("Errores"));
        // A wrong password, or an unknown user, leaves the browser on the login page.
        n.Login("87654321X", "567890");
        Assert.Equal("default.aspx", n.UrlActual);
        Assert.Contains("Usuario y/o contraseña incorrecta.", n.Pagina);
        n.Login("11111111H", "555555");
        Assert.Equal("default.aspx", n.UrlActual);
    }

    [Fact]
    public void Textos_legales_del_pie_muestran_los_de_cada_tipo()
    {
        Navegador n = new Navegador(sitio);
        n.Get("default.aspx");
        // Posting __EVENTTARGET with a link's name fires that link's server click, just as its
        // postback script would. The response opens the policy modal with that link's text.
        n.Enviar("__EVENTTARGET", "ctl00$aAvisoLegal");
        Assert.Equal("Aviso legal: este portal pertenece a Empresa Demo S.L. <br />Su uso implica la aceptación de estas condiciones. ", n.Texto("lblPolitica"));
        Assert.Equal("Aviso legal", n.Texto("lblPoliticaTitulo"));
        Assert.Contains("$('#pnlPolitica').modal();", n.Pagina);
        n.Enviar("__EVENTTARGET", "ctl00$aPrivacidad");
        Assert.StartsWith("Privacidad:", n.Texto("lblPolitica"));
        n.Enviar("__EVENTTARGET", "ctl00$aPolitica");
        Assert.StartsWith("Cookies:", n.Texto("lblPolitica"));
        // The lng parameter switches the language of the modal title, while the text type stays
        // the same.
        n.Get("default.aspx?lng=en");
        n.Enviar("__EVENTTARGET", "ctl00$aAvisoLegal");
        Assert.Equal("Legal notice", n.Texto("lblPoliticaTitulo"));
    }

    [Fact]
    public void Pagina_de_login_con_textos_logos_css_y_contacto()
    {
        Navegador n = new Navegador(sitio);
        n.Get("default.aspx");
        Assert.Contains("src=\"./images/logotipo.png\"", n.Pagina);
        Assert.Contains("href=\"css/estilo.css\"", n.Pagina);
        Assert.Contains("content: 'Departamento de Recursos Humanos, c/ O\\u0027Donnell 12\\u003cbr/\\u003e\\u003cbr/\\u003eTel. 900 000 000", n.Pagina);
        Assert.Contains("return handleSubmit();", n.Pagina);
        // The d2015.localhost domain gets the same stylesheet from its own configuration row.
        Assert.Contains("href=\"css/estilo.css\"", new Navegador(sitio, "d2015.localhost").Get("default.aspx"));
    }

    [Fact]
    public void Idioma_por_parametro_y_en_las_paginas_de_miembro_por_el_ajuste_del_usuario()
    {
        Navegador n = new Navegador(sitio);
        Assert.Contains("title: 'Information'", n.Get("default.aspx?lng=en"));
        Assert.Contains("title: 'Informació'", n.Get("default.aspx?lng=ca"));
        Assert.Contains("title: 'Información'", n.Get("default.aspx?lng=es"));

        // Saving "en" for this user makes member pages English after login, whatever the lng
        // parameter says.
        Assert.True(Usuarios.updateUserCfg("87654321X", 7, "en"));
        try
        {
            n.Login("87654321X", "clave2");
            Assert.Contains("--- ALL ---", n.Pagina);
        }
        finally
        {
            // Deleted in finally so that other tests see this user in Spanish again.
            Usuarios.deleteUserCfg("87654321X");
        }
        // The same session now shows the Spanish label, so the user's language is read again on
        // every request, not only at login.
        Assert.Contains("--- TODAS ---", n.Get("MemberPages/descargas.aspx"));
    }

    [Fact]
    public void Documentos_del_trabajador_con_filtros()
    {
        Navegador n = new Navegador(sitio);
        n.Get("MemberPages/descargas.aspx");
        // Anonymous access to a member page redirects to the login page with the original path in
        // ReturnUrl.
        Assert.Equal("default.aspx?ReturnUrl=%2fMemberPages%2fdescargas.aspx", n.UrlActual);

        n.Login("87654321X", "clave2");
        // Document ids in the order the grid lists them for employee T002.
        Assert.Equal(new[] { "6", "3", "2", "1", "5" }, Anexos(n.Pagina));
        Assert.Contains("<td>Certificado de empresa</td><td>Empresa Demo S.L.</td>", n.Pagina);
        Assert.Contains("<td>Circular de vacaciones</td><td></td>", n.Pagina);
        Assert.Contains("<a href='anexo.ashx?anexo=6'></a>", n.Pagina);

        // Choosing a classification posts back and fills the subclassification list before any
        // filtering happens.
        n.Enviar("__EVENTTARGET", C + "filtroClasificacion", C + "filtroClasificacion", "NOMINA");
        Assert.Contains("<option value=\"CONTRATOS\">Contratos</option>", n.Pagina);
        // With classification NOMINA and subclassification CONTRATOS, only document 5 remains.
        n.Enviar(C + "filtroClasificacion", "NOMINA", C + "filtroSubclasificacion", "CONTRATOS", C + "btnFiltrar", "Filtrar");
        Assert.Equal(new[] { "5" }, Anexos(n.Pagina));

        // Classifications are cleared, and a description wrapped in asterisks matches as a
        // substring in either case, which selects both certificates.
        n.Enviar(C + "filtroClasificacion", "", C + "filtroSubclasificacion", "", C + "filtroDescripcion", "*certificado*", C + "btnFiltrar", "Filtrar");
        Assert.Equal(new[] { "6", "3" }, Anexos(n.Pagina));

        // Only documents dated within this range stay, leaving 3 and 2.
        n.Enviar(C + "filtroDescripcion", "", C + "filtroFechaDesde", "15/02/2026", C + "filtroFechaHasta", "01/03/2026", C + "btnFiltrar", "Filtrar");
        Assert.Equal(new[] { "3", "2" }, Anexos(n.Pagina));
    }

    [Fact]
    public void Documentos_paginados_de_10_en_10()
    {
        Navegador n = new Navegador(sitio);
        n.Login("44444444A", "clave6");
        n.Get("MemberPages/descargas.aspx");
        // This user has 12 documents. The grid shows 10 per page, with Circular 12 on page 1 and
        // the remaining 2, including Circular 01, on page 2.
        Assert.Equal(10, Anexos(n.Pagina).Length);
        Assert.Contains("<td>Circular 12</td>", n.Pagina);
        // This is the postback a GridView pager link sends for page 2.
        n.Enviar("__EVENTTARGET", C + "gvDescargas", "__EVENTARGUMENT", "Page$2");
        Assert.Equal(2, Anexos(n.Pagina).Length);
        Assert.Contains("<td>Circular 01</td>", n.Pagina);
    }

    /// <summary>
    /// Collects the document ids from the anexo.ashx links in page order. The pattern ends at the
    /// closing quote, so a link is counted whether it wraps text or an icon.
    /// </summary>
    static string[] Anexos(string pagina)
    {
        System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
        foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(pagina, "href='anexo.ashx\\?anexo=(\\d+)'"))
            l.Add(m.Groups[1].Value);
        return l.ToArray();
    }

    [Fact]
    public void Anexo_guardado_en_la_base_y_en_carpeta()
    {
        Navegador n = new Navegador(sitio);
        n.Login("87654321X", "clave2");
        n.Get("MemberPages/anexo.ashx?anexo=1");
        // The document comes from the database and is returned as raw bytes, with a
        // Content-Disposition that names it by its id.
        Assert.Equal("NOMINA-ENERO-T002", Encoding.ASCII.GetString(n.Bytes));
        Assert.Equal("attachment;filename=1.pdf", n.Disposicion);
        n.Get("MemberPages/anexo.ashx?anexo=2");
        // Documents 2 and 3 are files in the attachments folder, and their text includes the
        // trailing newline.
        Assert.Equal("Anexo sin clasificar guardado en carpeta\n", n.Pagina);
        n.Get("MemberPages/anexo.ashx?anexo=3");
        Assert.Equal("Certificado de empresa EMP01 guardado en carpeta\n", n.Pagina);
    }

    [Fact]
    public void Anexo_en_el_servidor_FTPS_y_en_carpeta_con_suplantacion_remota()
    {
        Navegador ftps = new Navegador(sitio, "ftps.localhost");
        ftps.Login("87654321X", "clave2");
        // On the FTPS domain, document 6 is listed with an icon link.
        Assert.Contains("<a href='anexo.ashx?anexo=6'><i", ftps.Pagina);
        Assert.Equal("Anexo sin clasificar guardado en carpeta\n", ftps.Get("MemberPages/anexo.ashx?anexo=2"));
        Assert.Equal("Certificado de empresa EMP01 guardado en carpeta\n", ftps.Get("MemberPages/anexo.ashx?anexo=3"));
        ftps.Get("MemberPages/anexo.ashx?anexo=6");
        // Fetching document 6 from FTPS is expected to return no Content-Disposition header.
        Assert.Null(ftps.Disposicion);

        // red.localhost reads the folder document under remote impersonation and gets the same
        // content.
        Navegador red = new Navegador(sitio, "red.localhost");
        red.Login("87654321X", "clave2");
        Assert.Equal("Certificado de empresa EMP01 guardado en carpeta\n", red.Get("MemberPages/anexo.ashx?anexo=3"));
    }

    [Fact]
    public void Anexo_de_otro_trabajador_no_numerico_o_anonimo_no_se_entrega()
    {
        Navegador n = new Navegador(sitio);
        n.Get("MemberPages/anexo.ashx?anexo=1");
        // Without a session, the handler redirects to login with a ReturnUrl.
        Assert.StartsWith("/default.aspx?ReturnUrl=", n.UltimaRedireccion);
        n.Login("87654321X", "clave2");
        // Document 4 belongs to another worker, so the body is empty.
        Assert.Empty(n.Get("MemberPages/anexo.ashx?anexo=4"));
        n.Get("MemberPages/anexo.ashx?anexo=abc");
        // A non-numeric id sends the browser back to the login page without a ReturnUrl.
        Assert.Equal("/default.aspx", n.UltimaRedireccion);
    }

    [Fact]
    public void Foto_del_trabajador_y_la_de_sin_foto()
    {
        Navegador n = new Navegador(sitio);
        n.Login("87654321X", "clave2");
        Assert.Equal("FOTO-T002", n.Get("MemberPages/imagen.ashx?trabajador=T002"));
        // T001 has no photo, so the placeholder image path is returned.
        Assert.Equal("../images/sinfoto.jpg", Utilidades.FormatImagen("T001", "localhost"));
    }

    [Fact]
    public void Pagina_de_password_valida_y_guarda_la_nueva_y_la_pregunta()
    {
        Navegador n = new Navegador(sitio);
        n.Login("22222222J", "111111");
        Assert.Equal("MemberPages/password.aspx", n.UrlActual);
        // The current password is checked first. Then the new one must differ from it, and finally
        // the confirmation must match it.
        Cambiar(n, "111112", "nueva4", "nueva4");
        Assert.Equal("La contraseña informada no se corresponde con su contraseña actual.", n.Texto("lblMensaje"));
        Cambiar(n, "111111", "111111", "111111");
        Assert.Equal("La nueva contraseña no puede ser igual a la contraseña actual.", n.Texto("lblMensaje"));
        Cambiar(n, "111111", "nueva4", "nueva5");
        Assert.Equal("La contraseña de confirmación debe ser igual a la nueva contraseña.", n.Texto("lblMensaje"));
        Cambiar(n, "111111", "nueva4", "nueva4");
        Assert.Equal("Contraseña cambiada con éxito.", n.Texto("lblMensaje"));
        // After a successful change, the page links on to the documents.
        Assert.Contains("href=\"descargas.aspx\"", n.Pagina);

        // A fresh Navegador has no cookies, so this is a clean login with the new password.
        n = new Navegador(sitio);
        n.Login("22222222J", "nueva4");
        Assert.Equal("MemberPages/descargas.aspx", n.UrlActual);
        n.Get("resetPwd.aspx");
        n.Enviar("tbUserName", "22222222J", "btnSeguirCheckUser", "Seguir");
        // The saved question, brackets included, is shown on the reset page for this user.
        Assert.Equal("<strong>Nombre del perro, [Toby]?</strong>", n.Texto("lblPregunta2"));
    }

    static void Cambiar(Navegador n, string actual, string nueva, string confirmacion)
    {
        n.Enviar(C + "tbPasswordActual", actual, C + "tbPasswordNueva", nueva, C + "tbPasswordConfirmacion", confirmacion,
            C + "tbPregunta", "Nombre del perro, [Toby]?", C + "tbRespuesta", "Toby", C + "btnCambiar", "Cambiar");
    }

    [Fact]
    public void Restablecer_password_con_NASS_y_respuesta_deja_entrar_con_el_NASS()
    {
        Navegador n = new Navegador(sitio);
        n.Get("resetPwd.aspx");
        n.Enviar("tbUserName", "33333333P", "btnSeguirCheckUser", "Seguir");
        Assert.Equal("<strong>Ciudad natal?</strong>", n.Texto("lblPregunta2"));
        // The first answer is the social security number digits and the second is the security
        // question. Each kind of failure gets its own message.
        n.Enviar("tbRespuesta1", "222222", "tbRespuesta2", "Girona", "btnSeguirPregunta1", "Seguir");
        Assert.Equal("Respuesta incorrecta a la pregunta", n.Texto("lblErrorPregunta1"));
        n.Enviar("tbRespuesta1", "222223", "tbRespuesta2", "Lleida", "btnSeguirPregunta1", "Seguir");
        Assert.StartsWith("Los dígitos del Nº de Afiliación", n.Texto("lblErrorPregunta1"));
        n.Enviar("tbRespuesta1", "222222", "tbRespuesta2", "Lleida", "btnSeguirPregunta1", "Seguir");
        n.Enviar("btnSeguirConfirmacion", "Restablecer");
        Assert.Contains("Se ha regenerado con éxito la contraseña.", n.Pagina);

        n = new Navegador(sitio);
        // After the reset, the password becomes the number digits, and logging in forces a
        // password change.
        n.Login("33333333P", "222222");
        Assert.Equal("MemberPages/password.aspx", n.UrlActual);

        n.Get("resetPwd.aspx");
        n.Enviar("tbUserName", "12345678Z", "btnSeguirCheckUser", "Seguir");
        // A user with no stored question gets only the digits field.
        Assert.DoesNotContain("tbRespuesta2", n.Pagina);
        n.Enviar("tbRespuesta1", "567890", "btnSeguirPregunta1", "Seguir");
        n.Enviar("btnSeguirConfirmacion", "Restablecer");
        Assert.Contains("Se ha regenerado con éxito la contraseña.", n.Pagina);
    }

    [Fact]
    public void Aviso_de_caducidad_y_pagina_de_respuesta_con_nombre_y_foto()
    {
        Navegador n = new Navegador(sitio);
        // Anonymous access to the notice page redirects to login.
        n.Get("aviso.aspx?dcc=5");
        Assert.Equal("/default.aspx", n.UltimaRedireccion);
        n.Login("87654321X", "clave2");
        n.Get("aviso.aspx?dcc=5");
        Assert.Equal("Luis Pérez Soler", n.Texto("lblEmpleado"));
        Assert.Equal("Faltan 5 días para que la contraseña caduque.", n.Texto("lblAviso"));
        Assert.Contains("src=\"./MemberPages/imagen.ashx?trabajador=T002\"", n.Pagina);
        // One day uses the singular wording.
        n.Get("aviso.aspx?dcc=1");
        Assert.Equal("Falta 1 día para que la contraseña caduque.", n.Texto("lblAviso"));
        n.Get("MemberPages/respuesta.aspx?Respuesta=no");
        Assert.Equal("Luis Pérez Soler", n.Texto("lblEmpleado"));
        // An unknown Respuesta value shows the no-permission text together with the employee's
        // name.
        Assert.Equal("No tiene permiso para acceder a esta página", n.Texto("lblRespuesta"));
    }

    [Fact]
    public void Sso_sin_usuario_no_lleva_nombre()
    {
        Navegador n = new Navegador(sitio);
        n.Get("sso.aspx?tmpr0=http://intranet.test/app?x=1");
        // With no session, the redirect carries an explicit port 80 and tmpr=1 but no ssoauth.
        Assert.Equal("http://intranet.test:80/app?x=1&tmpr=1", n.UltimaRedireccion);
    }

    [Fact]
    public void Errores_se_anaden_al_fichero_de_log_del_dominio()
    {
        // The semicolon makes login fail, and the error is appended to the log in the copied
        // site's App_Data.
        new Navegador(sitio).Login("a;b", "x");
        string log = File.ReadAllText(Path.Combine(sitio.Run, "sitio", "App_Data", "errores.log"));
        Assert.Contains("Message: El usuario y la contraseña contienen carácteres no válidos.", log);
    }

    [Fact]
    public void Dominio_sin_configuracion_se_registra_desde_Web_config()
    {
        // This domain has no configuration row. Logging in works, and a row is created from
        // Web.config.
        Navegador n = new Navegador(sitio, "nuevo.localhost");
        n.Login("87654321X", "clave2");
        Assert.Equal("MemberPages/descargas.aspx", n.UrlActual);
        Assert.Equal("[DEMO", sitio.Valor("select [empresaNavision] from [Config General Portal] where [DominioCliente] = @p", "nuevo.localhost"));
    }

    [Fact]
    public void Base_de_2015_sin_acentos_lista_y_descarga()
    {
        // This domain's database uses unaccented 2015 column names but must list and serve the
        // same documents.
        Navegador n = new Navegador(sitio, "d2015.localhost");
        n.Login("87654321X", "clave2");
        Assert.Equal(new[] { "6", "3", "2", "1", "5" }, Anexos(n.Pagina));
        Assert.Equal("NOMINA-ENERO-T002", n.Get("MemberPages/anexo.ashx?anexo=1"));
        Assert.Equal("Certificado de empresa EMP01 guardado en carpeta\n", n.Get("MemberPages/anexo.ashx?anexo=3"));
        Assert.Equal("anexo.ashx?anexo=5", global::Anexos.FormatURLContrato("T002", "EMP01", "P01", "C01", "d2015.localhost"));
        // The contract icon is expected to be the same for both databases.
        foreach (string dominio in new[] { "localhost", "d2015.localhost" })
            Assert.Equal("<i class='fa fa-file-text' title='Contrato temporal'></i>", global::Anexos.FormatAdjuntoContrato("T003", "EMP01", "P01", "C01", dominio));
    }

    [Fact]
    public void Llamadas_publicas_de_usuarios_anexos_y_empresas()
    {
        // A setting of 15 days and Catalan is saved and then read back. After deletion, the
        // defaults come back: the Spanish passed in and 7 days.
        Assert.True(Usuarios.updateUserCfg("12345678Z", 15, "ca"));
        Assert.Equal("Catalan", Usuarios.getUICultureUserCfg("12345678Z", "Spanish", "localhost"));
        Assert.Equal(15, Usuarios.getNumDiasNewTablonUserCfg("12345678Z"));
        Assert.True(Usuarios.deleteUserCfg("12345678Z"));
        Assert.Equal("Spanish", Usuarios.getUICultureUserCfg("12345678Z", "Spanish", "localhost"));
        Assert.Equal(7, Usuarios.getNumDiasNewTablonUserCfg("12345678Z"));
        // The date is formatted with the current culture, so it is built with ToShortDateString
        // too.
        Assert.StartsWith("<i class='fa fa-clock-o fa-fw'></i> Last log in: " + new DateTime(2026, 3, 5).ToShortDateString(), Usuarios.getUltimaConexion("87654321X", "English", "localhost"));

        // Published payslips for T002 from 2020 on: the first row is month 2, and the second holds
        // January's bytes.
        DataTable recibos = new Anexos().GetRecibosPublicadosEmpleado("T002", "EMP01", "P01", "2020-01-01", "localhost").Tables[0];
        Assert.Equal(2, recibos.Rows.Count);
        Assert.Equal(2, recibos.Rows[0]["Mes periodo"]);
        Assert.Equal("NOMINA-ENERO-T002", Encoding.ASCII.GetString((byte[])recibos.Rows[1]["Anexo"]));

        Assert.Equal("anexo.ashx?anexo=5", global::Anexos.FormatURLContrato("T002", "EMP01", "P01", "C01", "localhost"));
        Assert.Equal("<i class='fa fa-file-text' title='Contrato indefinido'></i>", global::Anexos.FormatAdjuntoContrato("T002", "EMP01", "P01", "C01", "localhost"));
        // There is no contract for P02, so the URL is empty.
        Assert.Equal("", global::Anexos.FormatURLContrato("T002", "EMP01", "P02", "C01", "localhost"));
        Assert.Equal("Empresa Demo S.L.", Empresas.getNombreEmpresa("EMP01", "localhost"));
        Assert.Equal("Change of professional group", Multiidioma.getTextoIdioma(Multiidioma.CAMBIO_GRUPO_PROFESIONAL, "English"));
    }
}
