// STAND-IN FOR SQL SERVER, not part of the portal. A small TDS 7.4 server on a loopback port that
// Mono's System.Data.SqlClient talks to unchanged; every statement is handed on to SQLite
// (Mono.Data.Sqlite) over the database file named on the command line. It implements only what the
// portal's calls use: pre-login without encryption, login, SQL batches, sp_executesql with typed
// parameters, result sets typed from the columns the schema declares, row counts, errors as SQL
// errors, and the key/base-table metadata SqlCommandBuilder asks for (SET NO_BROWSETABLE / FMTONLY).
// It rewrites the few T-SQL forms SQLite lacks: TOP n, IF EXISTS(...) SELECT a ELSE SELECT b and
// INFORMATION_SCHEMA.TABLES. Every result comes from the SQLite file.
// Use: mono TdsServer.exe PORT DATABASE.db
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

class TdsServer
{
    static readonly object bloqueo = new object();
    static string rutaBD;

    static void Main(string[] args)
    {
        rutaBD = args[1];
        TcpListener escucha = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        escucha.Start();
        Console.WriteLine("TDS stand-in on 127.0.0.1," + args[0] + " over " + rutaBD);
        while (true)
        {
            TcpClient cliente = escucha.AcceptTcpClient();
            new Thread(() => new Sesion(cliente, rutaBD, bloqueo).Atender()) { IsBackground = true }.Start();
        }
    }
}

class ErrorSql : Exception
{
    public int Numero;
    public ErrorSql(int numero, string mensaje) : base(mensaje) { Numero = numero; }
}

class Sesion
{
    const int TamPaquete = 4096;
    static readonly byte[] Colacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly TcpClient cliente;
    readonly Stream red;
    readonly SqliteConnection bd;
    readonly object bloqueo;
    bool soloFormato, modoBrowse;
    MemoryStream salida = new MemoryStream();

    public Sesion(TcpClient cliente, string ruta, object bloqueo)
    {
        this.cliente = cliente;
        this.bloqueo = bloqueo;
        red = cliente.GetStream();
        bd = new SqliteConnection("Data Source=" + ruta);
        bd.Open();
    }

    public void Atender()
    {
        try
        {
            byte tipo, estado;
            byte[] msg;
            while ((msg = LeerMensaje(out tipo, out estado)) != null)
            {
                if ((estado & 0x08) != 0) { soloFormato = false; modoBrowse = false; }
                switch (tipo)
                {
                    case 0x12: Prelogin(); break;
                    case 0x10: Login(); break;
                    case 0x01: Lote(msg); break;
                    case 0x03: Rpc(msg); break;
                    case 0x06: Done(0xFD, 0x0020, 0, 0); break;
                    case 0x0E: Done(0xFD, 0, 0, 0); break;
                }
                Enviar();
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally { bd.Close(); cliente.Close(); }
    }

    byte[] LeerMensaje(out byte tipo, out byte estado)
    {
        MemoryStream ms = new MemoryStream();
        tipo = 0; estado = 0;
        while (true)
        {
            byte[] cab = LeerExacto(8);
            if (cab == null) return null;
            tipo = cab[0];
            estado |= cab[1];
            byte[] cuerpo = LeerExacto(((cab[2] << 8) | cab[3]) - 8);
            if (cuerpo == null) return null;
            ms.Write(cuerpo, 0, cuerpo.Length);
            if ((cab[1] & 0x01) != 0) return ms.ToArray();
        }
    }

    byte[] LeerExacto(int n)
    {
        byte[] b = new byte[n];
        for (int leidos = 0; leidos < n; )
        {
            int r = red.Read(b, leidos, n - leidos);
            if (r <= 0) return null;
            leidos += r;
        }
        return b;
    }

    void Enviar()
    {
        byte[] datos = salida.ToArray();
        salida = new MemoryStream();
        int pos = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(TamPaquete - 8, datos.Length - pos);
            bool ultimo = pos + n >= datos.Length;
            byte[] cab = { 0x04, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, id++, 0 };
            red.Write(cab, 0, 8);
            red.Write(datos, pos, n);
            pos += n;
        } while (pos < datos.Length);
        red.Flush();
    }

    // ---- escritura de tokens ----
    void B(params byte[] b) { salida.Write(b, 0, b.Length); }
    void U16(int v) { B((byte)v, (byte)(v >> 8)); }
    void I32(long v) { B(BitConverter.GetBytes((int)v)); }
    void I64(long v) { B(BitConverter.GetBytes(v)); }
    void BVarchar(string s) { B((byte)s.Length); B(Encoding.Unicode.GetBytes(s)); }
    void UsVarchar(string s) { U16(s.Length); B(Encoding.Unicode.GetBytes(s)); }

    void Token(byte tipo, byte[] cuerpo) { B(tipo); U16(cuerpo.Length); B(cuerpo); }

    void Done(byte token, int estado, int cmd, long filas) { B(token); U16(estado); U16(cmd); I64(filas); }

    void EnvChange(byte tipo, byte[] nuevo, byte[] viejo)
    {
        MemoryStream m = new MemoryStream();
        m.WriteByte(tipo); m.Write(nuevo, 0, nuevo.Length); m.Write(viejo, 0, viejo.Length);
        Token(0xE3, m.ToArray());
    }

    static byte[] BV(string s) { byte[] t = Encoding.Unicode.GetBytes(s); byte[] r = new byte[t.Length + 1]; r[0] = (byte)s.Length; t.CopyTo(r, 1); return r; }

    void Prelogin()
    {
        // VERSION, ENCRYPTION (no admitido), INSTOPT, THREADID, MARS
        byte[] cab = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF };
        B(cab);
        B(15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00);
    }

    void Login()
    {
        // Login never reads the client's login message, so any user name and password connect and
        // the reported database is fixed. SQL Server checks the credentials and rejects a wrong
        // login.
        EnvChange(1, BV("portal"), BV("master"));
        EnvChange(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
        EnvChange(4, BV(TamPaquete.ToString()), BV(TamPaquete.ToString()));
        MemoryStream m = new MemoryStream();
        m.WriteByte(1);
        m.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
        byte[] nombre = BV("TDS stand-in");
        m.Write(nombre, 0, nombre.Length);
        m.Write(new byte[] { 15, 0, 0, 0 }, 0, 4);
        Token(0xAD, m.ToArray());
        Done(0xFD, 0, 0, 0);
    }

    // ---- peticiones ----
    static int SaltarCabeceras(byte[] msg) { return BitConverter.ToInt32(msg, 0); }

    void Lote(byte[] msg)
    {
        int ini = SaltarCabeceras(msg);
        string texto = Encoding.Unicode.GetString(msg, ini, msg.Length - ini);
        try
        {
            Ejecutar(texto, new Dictionary<string, object>(), 0xFD);
            Done(0xFD, 0, 0, 0);
        }
        catch (Exception ex) { Error(ex, 0xFD); }
    }

    void Rpc(byte[] msg)
    {
        Lector l = new Lector(msg, SaltarCabeceras(msg));
        int idProc = l.U16();
        if (idProc == 0xFFFF) idProc = l.U16();
        else if (l.Texto(idProc).ToLowerInvariant() != "sp_executesql") throw new NotSupportedException("solo sp_executesql");
        l.U16();
        string sentencia = null, declaracion = null;
        Dictionary<string, object> parametros = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        int orden = 0;
        while (l.Pos < msg.Length && msg[l.Pos] != 0x80 && msg[l.Pos] != 0xFF)
        {
            string nombre = l.Texto(l.Byte());
            l.Byte();
            object valor = l.Valor();
            if (orden == 0) sentencia = (string)valor;
            else if (orden == 1) declaracion = valor as string;
            else parametros[nombre] = valor;
            orden++;
        }
        try
        {
            HashSet<string> declaradas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(declaracion ?? "", @"@\w+"))
                if (!declaradas.Add(m.Value))
                    throw new ErrorSql(134, "The variable name '" + m.Value + "' has already been declared. Variable names must be unique within a query batch or stored procedure.");
            // Como en SQL Server, un SET dentro de sp_executesql acaba con la llamada.
            bool formato = soloFormato, browse = modoBrowse;
            Ejecutar(sentencia, parametros, 0xFF);
            soloFormato = formato; modoBrowse = browse;
            B(0x79); I32(0);
            Done(0xFE, 0, 0xE0, 0);
        }
        catch (Exception ex) { Error(ex, 0xFE); }
    }

    void Error(Exception ex, byte tokenDone)
    {
        salida.SetLength(0);
        Console.Error.WriteLine(ex.Message);
        // Every failure that is not an ErrorSql is reported as number 50000 with severity 16,
        // carrying SQLite's own message text. SQL Server gives each error its own number and
        // message.
        int numero = ex is ErrorSql ? ((ErrorSql)ex).Numero : 50000;
        MemoryStream cuerpo = new MemoryStream();
        BinaryWriter w = new BinaryWriter(cuerpo);
        w.Write(numero); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)ex.Message.Length); w.Write(Encoding.Unicode.GetBytes(ex.Message));
        w.Write(BV("tds-sqlite")); w.Write((byte)0); w.Write(1);
        Token(0xAA, cuerpo.ToArray());
        Done(tokenDone, 0x0002, 0, 0);
    }

    // ---- ejecución sobre SQLite ----
    static readonly Regex reOpcion = new Regex(@"\bSET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);

    void Ejecutar(string texto, Dictionary<string, object> parametros, byte tokenDone)
    {
        int pos = 0;
        foreach (Match m in reOpcion.Matches(texto))
        {
            EjecutarTrozo(texto.Substring(pos, m.Index - pos), parametros, tokenDone);
            bool on = m.Groups[2].Value.ToUpperInvariant() == "ON";
            if (m.Groups[1].Value.ToUpperInvariant() == "FMTONLY") soloFormato = on; else modoBrowse = on;
            pos = m.Index + m.Length;
        }
        EjecutarTrozo(texto.Substring(pos), parametros, tokenDone);
    }

    void EjecutarTrozo(string texto, Dictionary<string, object> parametros, byte tokenDone)
    {
        foreach (string s in Sentencias(texto))
        {
            string sql = Reescribir(s);
            bool esConsulta = Regex.IsMatch(sql, @"^\s*(select|with)\b", RegexOptions.IgnoreCase);
            if (soloFormato && !esConsulta)
                continue;
            ComprobarInsert(sql);
            lock (bloqueo)
            {
                using (SqliteCommand cmd = bd.CreateCommand())
                {
                    cmd.CommandText = sql;
                    foreach (KeyValuePair<string, object> p in parametros)
                        if (Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase))
                            cmd.Parameters.AddWithValue(p.Key, ParaSqlite(p.Value));
                    using (SqliteDataReader r = (SqliteDataReader)cmd.ExecuteReader())
                    {
                        // A statement that returns no columns is answered with a row count from
                        // RecordsAffected instead of a result set.
                        if (r.FieldCount > 0)
                            Filas(r, tokenDone);
                        else
                            Done(tokenDone, 0x0011, 0xC3, r.RecordsAffected);
                    }
                }
            }
        }
    }

    static object ParaSqlite(object v)
    {
        if (v == null) return DBNull.Value;
        if (v is bool) return (bool)v ? 1L : 0L;
        if (v is DateTime) return TextoFecha((DateTime)v);
        return v;
    }

    static string TextoFecha(DateTime d)
    {
        return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
    }

    static IEnumerable<string> Sentencias(string texto)
    {
        StringBuilder actual = new StringBuilder();
        char cierre = '\0';
        foreach (char c in texto)
        {
            if (cierre != '\0') { if (c == cierre) cierre = '\0'; }
            else if (c == '\'') cierre = '\'';
            else if (c == '[') cierre = ']';
            else if (c == ';') { if (actual.ToString().Trim() != "") yield return actual.ToString(); actual.Clear(); continue; }
            actual.Append(c);
        }
        if (actual.ToString().Trim() != "") yield return actual.ToString();
    }

    static string Reescribir(string sql)
    {
        // The TOP rewrite applies only when TOP follows the first SELECT of the statement. TOP
        // inside a subquery is left as written and fails in SQLite, while SQL Server accepts it.
        sql = Regex.Replace(sql, @"INFORMATION_SCHEMA\.TABLES", "(SELECT name AS TABLE_NAME FROM sqlite_master WHERE type = 'table')", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"^\s*IF\s+EXISTS\s*(\(.*\))\s*SELECT\s+(\S+)\s+ELSE\s+SELECT\s+(\S+)\s*$", "SELECT CASE WHEN EXISTS$1 THEN $2 ELSE $3 END", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        Match top = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s", RegexOptions.IgnoreCase);
        if (top.Success)
            sql = top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
        return sql;
    }

    // SQL Server rechaza una columna repetida en un INSERT; SQLite la admite sin avisar.
    static void ComprobarInsert(string sql)
    {
        Match m = Regex.Match(sql, @"^\s*insert\s+into\s+(\[[^\]]*\]|\S+)\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
        if (!m.Success) return;
        HashSet<string> vistas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (string col in m.Groups[2].Value.Split(','))
            if (!vistas.Add(col.Trim().Trim('[', ']')))
                throw new ErrorSql(264, "The column name '" + col.Trim() + "' is specified more than once in the SET clause or column list of an INSERT. A column cannot be assigned more than one value in the same clause.");
    }

    // ---- resultados ----
    enum Tipo { Entero, Bit, Real, Fecha, Imagen, Texto }

    void Filas(SqliteDataReader r, byte tokenDone)
    {
        int n = r.FieldCount;
        DataTable esquema = r.GetSchemaTable();
        List<object[]> filas = new List<object[]>();
        if (!soloFormato)
            while (r.Read())
            {
                object[] f = new object[n];
                r.GetValues(f);
                filas.Add(f);
            }
        Tipo[] tipos = new Tipo[n];
        int[] tam = new int[n];
        List<string> tablas = new List<string>();
        B(0x81); U16(n);
        for (int i = 0; i < n; i++)
        {
            string decl = (r.GetDataTypeName(i) ?? "").ToLowerInvariant();
            object ejemplo = filas.Count > 0 ? filas[0][i] : null;
            tipos[i] = TipoDe(decl, ejemplo, out tam[i]);
            string tabla = esquema.Rows[i]["BaseTableName"] as string ?? "";
            if (tabla != "" && !tablas.Contains(tabla)) tablas.Add(tabla);
            I32(0);
            U16(tabla != "" ? 0x0009 : 0x0001);
            switch (tipos[i])
            {
                case Tipo.Entero: B(0x26, (byte)tam[i]); break;
                case Tipo.Bit: B(0x68, 1); break;
                case Tipo.Real: B(0x6D, 8); break;
                case Tipo.Fecha: B(0x6F, 8); break;
                case Tipo.Imagen: B(0x22); I32(0x7FFFFFFF); B(1); UsVarchar(tabla == "" ? "t" : tabla); break;
                default: B(0xE7); U16(tam[i]); B(Colacion); break;
            }
            BVarchar(r.GetName(i));
        }
        if (modoBrowse)
        {
            MemoryStream tn = new MemoryStream();
            foreach (string t in tablas)
            {
                byte[] parte = Encoding.Unicode.GetBytes(t);
                tn.WriteByte(1); tn.WriteByte((byte)t.Length); tn.WriteByte((byte)(t.Length >> 8)); tn.Write(parte, 0, parte.Length);
            }
            Token(0xA4, tn.ToArray());
            MemoryStream ci = new MemoryStream();
            for (int i = 0; i < n; i++)
            {
                string tabla = esquema.Rows[i]["BaseTableName"] as string ?? "";
                string baseCol = esquema.Rows[i]["BaseColumnName"] as string ?? "";
                bool clave = esquema.Rows[i]["IsKey"] is bool && (bool)esquema.Rows[i]["IsKey"];
                ci.WriteByte((byte)(i + 1));
                ci.WriteByte((byte)(tablas.IndexOf(tabla) + 1));
                byte est = (byte)(tabla == "" ? 0x04 : (clave ? 0x08 : 0));
                bool distinto = tabla != "" && baseCol != r.GetName(i);
                if (distinto) est |= 0x20;
                ci.WriteByte(est);
                if (distinto) { byte[] bc = BV(baseCol); ci.Write(bc, 0, bc.Length); }
            }
            Token(0xA5, ci.ToArray());
        }
        foreach (object[] f in filas)
        {
            B(0xD1);
            for (int i = 0; i < n; i++) Valor(tipos[i], tam[i], f[i]);
        }
        Done(tokenDone, 0x0011, 0xC1, filas.Count);
    }

    static Tipo TipoDe(string decl, object ejemplo, out int tam)
    {
        tam = 8000;
        if (decl == "")
        {
            // A column with no declared type, such as an expression, is typed from its value in
            // the first row. In an empty result it is always sent as text.
            if (ejemplo is long || ejemplo is int) { tam = 4; return Tipo.Entero; }
            if (ejemplo is double) return Tipo.Real;
            if (ejemplo is byte[]) return Tipo.Imagen;
            return Tipo.Texto;
        }
        if (decl.Contains("int")) { tam = decl.StartsWith("tiny") ? 1 : decl.StartsWith("small") ? 2 : decl.StartsWith("big") ? 8 : 4; return Tipo.Entero; }
        if (decl == "bit") return Tipo.Bit;
        if (decl.Contains("date")) return Tipo.Fecha;
        if (decl.Contains("image") || decl.Contains("binary") || decl.Contains("blob")) return Tipo.Imagen;
        // Decimal, numeric and money columns are sent as 8-byte floating point, so the client
        // receives double values where SQL Server would send exact decimal values.
        if (decl.Contains("dec") || decl.Contains("num") || decl.Contains("float") || decl.Contains("real") || decl.Contains("money")) return Tipo.Real;
        Match m = Regex.Match(decl, @"\((\d+)\)");
        if (m.Success) tam = Math.Min(8000, 2 * int.Parse(m.Groups[1].Value));
        return Tipo.Texto;
    }

    void Valor(Tipo tipo, int tam, object v)
    {
        bool nulo = v == null || v is DBNull;
        switch (tipo)
        {
            case Tipo.Entero:
                if (nulo) { B(0); break; }
                long e = Convert.ToInt64(v);
                B((byte)tam);
                B(BitConverter.GetBytes(e), 0, tam);
                break;
            case Tipo.Bit:
                if (nulo) B(0); else B(1, (byte)(Convert.ToBoolean(v) ? 1 : 0));
                break;
            case Tipo.Real:
                if (nulo) B(0); else { B(8); B(BitConverter.GetBytes(Convert.ToDouble(v))); }
                break;
            case Tipo.Fecha:
                if (nulo) { B(0); break; }
                DateTime d = v is DateTime ? (DateTime)v : DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                B(8);
                I32((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                I32((long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            case Tipo.Imagen:
                if (nulo) { B(0); break; }
                byte[] bin = v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
                B(16); B(new byte[16]); B(new byte[8]); I32(bin.Length); B(bin);
                break;
            default:
                if (nulo) { U16(0xFFFF); break; }
                string s = v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                if (s.Length * 2 > tam) s = s.Substring(0, tam / 2);
                U16(s.Length * 2); B(Encoding.Unicode.GetBytes(s));
                break;
        }
    }

    void B(byte[] b, int ini, int n) { salida.Write(b, ini, n); }
}

// Lee los parámetros tipados de una petición RPC.
class Lector
{
    readonly byte[] m;
    public int Pos;
    public Lector(byte[] m, int pos) { this.m = m; Pos = pos; }
    public byte Byte() { return m[Pos++]; }
    public int U16() { int v = m[Pos] | (m[Pos + 1] << 8); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
    public byte[] Bytes(int n) { byte[] b = new byte[n]; Array.Copy(m, Pos, b, 0, n); Pos += n; return b; }
    public string Texto(int caracteres) { return Encoding.Unicode.GetString(Bytes(caracteres * 2)); }

    public object Valor()
    {
        byte tipo = Byte();
        switch (tipo)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
            {
                Byte();
                int n = Byte();
                if (n == 0) return null;
                byte[] b = Bytes(n);
                if (tipo == 0x68) return b[0] != 0;
                if (tipo == 0x6D) return n == 8 ? BitConverter.ToDouble(b, 0) : BitConverter.ToSingle(b, 0);
                if (tipo == 0x6F)
                    return n == 8
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = U16();
                bool texto = tipo != 0xA5 && tipo != 0xAD;
                if (texto) Bytes(5);
                byte[] b;
                if (max == 0xFFFF)
                    b = Plp();
                else
                {
                    int n = U16();
                    b = n == 0xFFFF ? null : Bytes(n);
                }
                return Convertir(b, tipo);
            }
            case 0x63: case 0x23: case 0x22:
            {
                I32();
                if (tipo != 0x22) Bytes(5);
                int n = I32();
                return Convertir(n < 0 ? null : Bytes(n), tipo);
            }
            default:
                throw new NotSupportedException("tipo de parámetro 0x" + tipo.ToString("X2"));
        }
    }

    static object Convertir(byte[] b, byte tipo)
    {
        if (b == null) return null;
        if (tipo == 0xE7 || tipo == 0xEF || tipo == 0x63) return Encoding.Unicode.GetString(b);
        if (tipo == 0xA7 || tipo == 0xAF || tipo == 0x23) return Encoding.GetEncoding(1252).GetString(b);
        return b;
    }

    byte[] Plp()
    {
        long total = BitConverter.ToInt64(m, Pos); Pos += 8;
        if (total == -1) return null;
        MemoryStream ms = new MemoryStream();
        for (int n = I32(); n > 0; n = I32())
            ms.Write(Bytes(n), 0, n);
        return ms.ToArray();
    }
}
