/*
 * Unit tests for the helper rules that the portal's pages rely on: input validation, renaming of
 * 2015-era column names, language codes, month and calculation-type names, date and amount
 * formatting, and the reversible encoding of security questions. Each test calls the portal
 * classes directly, in the same process, with no HTTP. They sit in the shared collection so that
 * the `Sitio` fixture has already pointed the process's BDPortal connection string at the sample
 * database.
 */
using System.Globalization;
using System.Reflection;
using System.Threading;
using PortalWebTrabajadores.Classes;
using Xunit;

/// <summary>
/// Las reglas en que se apoyan los trabajos. En la colección del sitio para que ConfigComun lea ya la
/// conexión que Sitio le da.
/// </summary>
[Collection("sitio")]
public class PruebasReglas
{
    [Fact]
    public void esTextBoxCorrecto_admite_filtros_fechas_y_preguntas_y_rechaza_lo_que_inyecta_SQL()
    {
        // Empty and null inputs count as valid. Wildcards, accented letters, slashes and inverted
        // question marks also pass, so search filters, dates and security questions get through.
        foreach (string bien in new[] { "12345678Z", "*nómina enero*", "01/03/2026", "¿Color favorito?", "", null })
            Assert.True(Datos.esTextBoxCorrecto(bien), bien);
        // Quotes, semicolons, double dashes, equals, percent, angle brackets and backslashes each
        // make the whole value fail.
        foreach (string mal in new[] { "a'b", "a\"b", "x;drop", "a--b", "1=1", "50%", "<b>", "a\\b" })
            Assert.False(Datos.esTextBoxCorrecto(mal), mal);
        // Leading zeros are allowed. Empty strings and a minus sign are rejected, so only a
        // non-empty run of digits passes.
        Assert.True(Datos.esNumCorrecto("0123"));
        Assert.False(Datos.esNumCorrecto("12a"));
        Assert.False(Datos.esNumCorrecto(""));
        Assert.False(Datos.esNumCorrecto("-1"));
    }

    [Fact]
    public void getQuery2015_quita_acentos_enie_y_ordinal()
    {
        // Accented vowels, ñ and the ordinal sign lose their marks inside identifiers and also
        // inside quoted literals, as 'económico' → 'economico' shows.
        Assert.Equal("select [Cod_ clasificacion], [No], [Ano periodo], [Num_ dias] from [X$Codigos clasificacion anexos] where [Tipo] = 'economico'",
            new ConfigComun().getQuery2015("select [Cód_ clasificación], [Nº], [Año periodo], [Núm_ días] from [X$Códigos clasificación anexos] where [Tipo] = 'económico'"));
    }

    [Fact]
    public void Idioma_de_la_configuracion_del_usuario_a_codigo_y_cultura()
    {
        // Matching ignores case, as "CATALAN" shows. Anything unrecognised, including an empty
        // string, falls back to "es".
        Assert.Equal("en", CommonPage.getUICultureAbreviation("English"));
        Assert.Equal("ca", CommonPage.getUICultureAbreviation("CATALAN"));
        Assert.Equal("es", CommonPage.getUICultureAbreviation("Español (España)"));
        Assert.Equal("es", CommonPage.getUICultureAbreviation(""));
        // English maps to a region-specific culture, while Catalan stays neutral.
        Assert.Equal("en-GB", CommonPage.getLanguageCulture("english"));
        Assert.Equal("ca", CommonPage.getLanguageCulture("Catalan"));
    }

    [Fact]
    public void Meses_tipos_de_calculo_e_importes()
    {
        Assert.Equal("January", Utilidades.getNombreMes("1", "English"));
        Assert.Equal("Desembre", Utilidades.getNombreMes("12", "Catalan"));
        // The month must be unpadded: "01" gives an empty name, not January.
        Assert.Equal("", Utilidades.getNombreMes("01", "English"));
        Assert.Equal("Finiquito", Utilidades.getTipoCalculo("2", "Spanish"));
        // An unknown calculation type gives an empty string rather than an error.
        Assert.Equal("", Utilidades.getTipoCalculo("3", "Spanish"));
        // This date, the lowest that SQL Server's datetime type allows, is shown as blank. The
        // next day is returned unchanged.
        Assert.Equal("", Utilidades.getFecha("01/01/1753"));
        Assert.Equal("02/01/1753", Utilidades.getFecha("02/01/1753"));

        // The invariant culture fixes the separators, so 1234.5 becomes "1,234.50" regardless of
        // the machine's locale.
        CultureInfo antes = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            Assert.Equal("1,234.50", Utilidades.ponFormatoDecimal("1234.5"));
            // Negative amounts are wrapped in parentheses, and zero becomes a single space.
            Assert.Equal("(1,234.50)", Utilidades.ponFormatoDecimal("-1234.5"));
            Assert.Equal(" ", Utilidades.ponFormatoDecimal("0"));
        }
        finally
        {
            // Restored in finally so that later tests on this thread keep their original culture
            // even if an assertion fails.
            Thread.CurrentThread.CurrentCulture = antes;
        }
    }

    [Fact]
    public void descifrar_de_resetPwd_deshace_lo_que_guarda_la_pagina_de_password()
    {
        // descifrar is private static, so it is reached through reflection. Both it and cifrar use
        // the same key, 10.
        MethodInfo descifrar = typeof(resetPwd).GetMethod("descifrar", BindingFlags.NonPublic | BindingFlags.Static);
        foreach (string texto in new[] { "Ciudad natal?", "zZ9]ñ, [x]", "año 1999 ¿sí?" })
            Assert.Equal(texto, descifrar.Invoke(null, new object[] { resetPwd.cifrar(texto, 10), 10 }));
        // Pins the encoded form that gets stored, so a change to cifrar that still round-trips is
        // caught.
        Assert.Equal("kJEu", resetPwd.cifrar("azul", 10));
    }
}
