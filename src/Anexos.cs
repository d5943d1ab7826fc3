/*
 * Reads attachment records for a worker portal from Navision company tables in SQL Server. It
 * returns listings as DataSets, or turns a single attachment or contract into a download link, a
 * localized label or an HTML icon. Each method first reads the connection string and company table
 * prefix from the first row of ConfigComun.getConfigGeneral for the given domain. It then builds
 * the SQL text by concatenating that prefix with table names, and rewrites the text with
 * getQuery2015 unless Es2009 holds for the domain. User-supplied values reach SQL as command
 * parameters. Exceptions raised inside the query blocks are logged through
 * Utilidades.grabarLogErrores and rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PortalWebTrabajadores.Classes;

/// <summary>
/// Instance methods return result sets for listing pages. Static methods resolve one movement entry
/// or one contract into a link, a label or an icon. getTipoCalculo maps a calculation code to
/// localized text.
/// </summary>
public class Anexos
{
    private readonly string cadenaCon;
    private readonly string empresaNavision;

    public Anexos() {
        cadenaCon = "";
        empresaNavision = "";
    }

    #region SELECT
		#region Listado de Anexos a partir del empleado
        /// <summary>
        /// Obtiene un listado de los Anexos asociados a un empleado en concreto
        /// </summary>
        /// <param name="trabajador">Número del trabajador que queremos consultar</param>
        /// <returns>Tabla con los anexos</returns>
		public DataSet GetAnexosEmpleado(string trabajador, string descripcion, string clasificacion, string subclasificacion, string fechaIni, string fechaFin, string dominius)
		{
            SqlDataAdapter objCommand = null;
            string strSQL;
            
            // The configuration is read before the try block. If a domain has no config row,
            // Rows[0] throws here, and the exception is not logged by this method.
            DataTable tabla = ConfigComun.getConfigGeneral(dominius);
            string strConnectionString = tabla.Rows[0]["ConectionString"].ToString();
            string empresaNavision = tabla.Rows[0]["empresaNavision"].ToString();

			try
			{
                // The description and both date strings are checked before any SQL is built. An
                // invalid value raises an exception, which the catch below logs and rethrows.
                if (!Datos.esTextBoxCorrecto(descripcion) || !Datos.esTextBoxCorrecto(fechaIni) || !Datos.esTextBoxCorrecto(fechaFin))
                {
                    throw new Exception("El filtro no contienen carácteres válidos.");
                }
                
                // Every table name here ends with a closing bracket only, so the company prefix
                // must supply the opening bracket of each identifier. The three tables are joined
                // on attachment number, then on classification code plus sub key.
                strSQL = "select " + empresaNavision + "$Reg_ mov_ anexos].*, ";
				strSQL = strSQL + empresaNavision + "$Anexos].*, ";
				strSQL = strSQL + empresaNavision + "$Códigos clasificación anexos].* ";
                strSQL = strSQL + "from " + empresaNavision + "$Reg_ mov_ anexos] left outer join ";
				strSQL = strSQL + empresaNavision + "$Anexos] on ";
				strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Nº anexo] = ";
				strSQL = strSQL + empresaNavision + "$Anexos].[Nº] left outer join ";
				strSQL = strSQL + empresaNavision + "$Códigos clasificación anexos] on ";
				strSQL = strSQL + empresaNavision + "$Anexos].[Código clasificación] = ";
                strSQL = strSQL + empresaNavision + "$Códigos clasificación anexos].[Código] and ";
                strSQL = strSQL + empresaNavision + "$Anexos].[Sub Clave clasificación] = ";
                strSQL = strSQL + empresaNavision + "$Códigos clasificación anexos].[Sub clave] ";
                // A worker matches either as client code or as worker code on the movement entry.
                // The attachment must have an expiry date of today or later, or exactly the
                // @FechaCero date. It must also be marked to publish and belong to a
                // classification flagged in both Labor and Obvanor.
                strSQL = strSQL + "where (" + empresaNavision + "$Reg_ mov_ anexos].[Cód_ cliente] = @Trabajador or ";
				strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Cod_ Trabajador] = @Trabajador) and ";
                strSQL = strSQL + "(" + empresaNavision + "$Anexos].[Fecha caducidad publicación] >= @FechaHoy or ";
				strSQL = strSQL + empresaNavision + "$Anexos].[Fecha caducidad publicación] = @FechaCero) and ";
                strSQL = strSQL + empresaNavision + "$Anexos].[Publicar] = 1 and ";
                strSQL = strSQL + "(" + empresaNavision + "$Códigos clasificación anexos].[Labor] = 1 and " + empresaNavision + "$Códigos clasificación anexos].[Obvanor] = 1) ";

                // Each optional filter appends its clause only when its value is non-empty, so an
                // empty filter leaves that column unrestricted.
                if (!string.IsNullOrEmpty(descripcion))
                {
                    strSQL = strSQL + " and " + empresaNavision + "$Reg_ mov_ anexos].[Tema] like @Descripcion";
                }

                // Classification and sub key are compared with LIKE, but their values are passed
                // without the '*' replacement used for the description. They therefore match the
                // whole text unless the caller includes '%' itself.
                if (!string.IsNullOrEmpty(clasificacion))
                {
                    strSQL = strSQL + " and " + empresaNavision + "$Anexos].[Código clasificación] like @Clasificacion";
                }

                if (!string.IsNullOrEmpty(subclasificacion))
                {
                    strSQL = strSQL + " and " + empresaNavision + "$Anexos].[Sub Clave clasificación] like @Subclasificacion";
                }

                // Both date bounds are inclusive. Each is compared with the parsed day at 00:00,
                // as built in the parameters below.
                if (!string.IsNullOrEmpty(fechaIni))
                {
                    strSQL = strSQL + " and " + empresaNavision + "$Reg_ mov_ anexos].[Fecha] >= @FechaIni ";
				}

                if (!string.IsNullOrEmpty(fechaFin))
                {
                    strSQL = strSQL + " and " + empresaNavision + "$Reg_ mov_ anexos].[Fecha] <= @FechaFin ";
                }

                // Newest entries come first: rows are ordered by date, then by time within the
                // same date.
                strSQL = strSQL + " order by " + empresaNavision + "$Reg_ mov_ anexos].[Fecha] desc, ";
				strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Hora] desc ";

                ConfigComun misConfiguraciones = new ConfigComun();
                // The rewrite must run after every clause has been appended, so that the complete
                // statement, including the optional filters, is converted.
                strSQL = (misConfiguraciones.Es2009(dominius) ? strSQL : misConfiguraciones.getQuery2015(strSQL));
                using (SqlConnection conConnection = new SqlConnection(strConnectionString))
				{
					SqlCommand cmd = new SqlCommand(strSQL, conConnection);
					// @FechaHoy is today at midnight. An attachment whose expiry date is today
					// therefore still satisfies the >= comparison and is listed.
					cmd.Parameters.Add("@FechaHoy",System.Data.SqlDbType.DateTime).Value = System.DateTime.Today;
					// DateTime.Parse uses the current culture, so both this fixed text and the
					// caller's date strings must be in a format that culture accepts.
					cmd.Parameters.Add("@FechaCero",System.Data.SqlDbType.DateTime).Value = System.DateTime.Parse("01/01/1753 0:00:00");
                    // The time suffix is appended before parsing, so a day typed by the user
                    // becomes that day at 00:00.
                    cmd.Parameters.Add("@FechaIni", System.Data.SqlDbType.DateTime).Value = System.DateTime.Parse(fechaIni + " 0:00:00");
                    cmd.Parameters.Add("@FechaFin", System.Data.SqlDbType.DateTime).Value = System.DateTime.Parse(fechaFin + " 0:00:00");
                    cmd.Parameters.AddWithValue("@Trabajador", trabajador ?? "");
                    // A '*' typed by the user becomes the SQL wildcard '%'. For example, 'nom*'
                    // matches any Tema starting with 'nom', while text without '*' must equal Tema
                    // exactly.
                    cmd.Parameters.AddWithValue("@Descripcion", (descripcion ?? "").Replace('*', '%'));
                    cmd.Parameters.AddWithValue("@Clasificacion", clasificacion ?? "");
                    cmd.Parameters.AddWithValue("@Subclasificacion", subclasificacion ?? "");
                    // Fill opens the connection itself and closes it after reading. The adapter is
                    // disposed by the inner using and the connection by the outer one. The
                    // returned DataSet keeps its rows in memory, so it stays usable after both are
                    // disposed.
                    objCommand = new SqlDataAdapter(cmd);
                    DataSet dbdRecordSet = new DataSet();
					using (objCommand) {
						objCommand.Fill(dbdRecordSet);
                        return dbdRecordSet;
					}
                }
			}
			catch(Exception ex)
			{
				// The exception is logged first, then rethrown so the calling page still sees the
				// failure.
				Utilidades.grabarLogErrores(ex);
				throw ex;
			}
		}
        #endregion

		#region Listado de Recibos Publicados para un empleado y en concreto un centro
        /// <summary>
        /// Obtiene el listado de Recibos Salariales que se han publicado para un empleado, aunque no tenga todavía el anexo asociado.
        /// </summary>
        /// <param name="empleado">Código del Trabajador</param>
        /// <param name="empresa">Código de Empresa</param>
        /// <param name="patronal">Código de Cta. Cotización</param>
        /// <param name="fechaAlta">Fecha de Alta en el Centro</param>
        /// <returns>Dataset con los recibos publicados</returns>
		public DataSet GetRecibosPublicadosEmpleado(string empleado, string empresa, string patronal, string fechaAlta, string dominius)
		{
            SqlDataAdapter objCommand = null;
            string strSQL;

            DataTable tabla = ConfigComun.getConfigGeneral(dominius);
            string strConnectionString = tabla.Rows[0]["ConectionString"].ToString();
            string empresaNavision = tabla.Rows[0]["empresaNavision"].ToString();

            try
			{
                // The query starts from the salary receipt publication table and left-joins the
                // movement entry it points to, then that entry's attachment. A receipt row can
                // therefore appear even when no attachment row exists.
                strSQL = "Select " + empresaNavision + "$Publicación Recibos Salariales].*, ";
				strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].*, ";
				strSQL = strSQL + empresaNavision + "$Anexos].* ";
                strSQL = strSQL + "from " + empresaNavision + "$Publicación Recibos Salariales] left outer join ";
                strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos] on ";
                strSQL = strSQL + empresaNavision + "$Publicación Recibos Salariales].[Nº entrada reg_ mov_ anexo] = ";
				strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Nº entrada] left outer join ";
				strSQL = strSQL + empresaNavision + "$Anexos] on ";
				strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Nº anexo] = ";
                strSQL = strSQL + empresaNavision + "$Anexos].[Nº] ";
                // A receipt is returned for the exact employee, company, contribution account and
                // start date, and only if published. It must also meet one of two conditions.
                // Either its movement entry number is 0, or the linked attachment is marked to
                // publish, is classified RRHH / REC. SAL., and has an expiry of today or later or
                // equal to @FechaCero.
                strSQL = strSQL + "where " + empresaNavision + "$Publicación Recibos Salariales].[Cód_ empleado] = @Empleado and ";
                strSQL = strSQL + empresaNavision + "$Publicación Recibos Salariales].[Cód_ empresa] = @Empresa and ";
                strSQL = strSQL + empresaNavision + "$Publicación Recibos Salariales].[Cta_ cotización] = @Patronal and ";
                strSQL = strSQL + empresaNavision + "$Publicación Recibos Salariales].[Fecha alta] = @FechaAlta and ";
                strSQL = strSQL + empresaNavision + "$Publicación Recibos Salariales].[Publicado] = 1 and ";
                strSQL = strSQL + "((" + empresaNavision + "$Publicación Recibos Salariales].[Nº entrada reg_ mov_ anexo] <> 0 and ";
                strSQL = strSQL + "((" + empresaNavision + "$Anexos].[Fecha caducidad publicación] >= @FechaHoy or ";
                strSQL = strSQL + empresaNavision + "$Anexos].[Fecha caducidad publicación] = @FechaCero) and ";
                strSQL = strSQL + empresaNavision + "$Anexos].[Publicar] = 1 and ";
                strSQL = strSQL + empresaNavision + "$Anexos].[Código clasificación] = 'RRHH' and ";
                strSQL = strSQL + empresaNavision + "$Anexos].[Sub Clave clasificación] = 'REC. SAL.')) or ";
                strSQL = strSQL + empresaNavision + "$Publicación Recibos Salariales].[Nº entrada reg_ mov_ anexo] = 0) ";
                // The latest period comes first: year descending, then month descending. Month 1
                // of a later year therefore precedes month 12 of the year before.
                strSQL = strSQL + "order by " + empresaNavision + "$Publicación Recibos Salariales].[Año periodo] desc, ";
				strSQL = strSQL + empresaNavision + "$Publicación Recibos Salariales].[Mes periodo] desc ";

                ConfigComun misConfiguraciones = new ConfigComun();
                strSQL = (misConfiguraciones.Es2009(dominius) ? strSQL : misConfiguraciones.getQuery2015(strSQL));
                using (SqlConnection conConnection = new SqlConnection(strConnectionString))
				{
					SqlCommand cmd = new SqlCommand(strSQL, conConnection);
					cmd.Parameters.Add("@FechaHoy",System.Data.SqlDbType.DateTime).Value = System.DateTime.Today;
					cmd.Parameters.Add("@FechaCero",System.Data.SqlDbType.DateTime).Value = System.DateTime.Parse("01/01/1753 0:00:00");
                    // fechaAlta is parsed as given, with the current culture and no added time. It
                    // must equal the stored start date exactly.
                    cmd.Parameters.Add("@FechaAlta", System.Data.SqlDbType.DateTime).Value = System.DateTime.Parse(fechaAlta);
                    cmd.Parameters.AddWithValue("@Empleado", empleado ?? "");
                    cmd.Parameters.AddWithValue("@Empresa", empresa ?? "");
                    cmd.Parameters.AddWithValue("@Patronal", patronal ?? "");
                    // The same Fill and dispose order applies as in GetAnexosEmpleado. The DataSet
                    // is returned after the adapter and connection are released.
                    objCommand = new SqlDataAdapter(cmd);
					DataSet dbdRecordSet = new DataSet();
					using (objCommand) {
						objCommand.Fill(dbdRecordSet);
                        return dbdRecordSet;
					}
                }
			}
			catch(Exception ex)
			{
				// The exception is logged first, then rethrown so the calling page still sees the
				// failure.
				Utilidades.grabarLogErrores(ex);
				throw ex;
			}
		}
		#endregion
        #endregion

        #region Formateo URL
        /// <summary>
        /// Formateo la URL del Anexo que queremos abrir
        /// </summary>
        /// <param name="numEntrada">Número de Entrada del Anexo</param>
        /// <returns>URL del Anexo</returns>
        public static string FormatURL(string numEntrada, string dominius)
        {
            DataTable tabla = ConfigComun.getConfigGeneral(dominius);
            string strConnectionString = tabla.Rows[0]["ConectionString"].ToString();
            string empresaNavision = tabla.Rows[0]["empresaNavision"].ToString();

            string strSQL;
            DataRow dr;
            DataSet dbs = new DataSet();

            //Creo el SQL
            strSQL = "select " + empresaNavision + "$Reg_ mov_ anexos].[Nº entrada], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nº], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Ruta archivo], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Tipo almacenamiento], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Extensión archivo], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nombre archivo en disco] ";
            strSQL = strSQL + "from " + empresaNavision + "$Reg_ mov_ anexos] left outer join ";
            strSQL = strSQL + empresaNavision + "$Anexos] on ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Nº anexo] = ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nº] ";
            // The entry number is the only filter. Because the attachment table is left-joined, an
            // entry with no matching attachment still yields a row, and its attachment columns are
            // DBNull.
            strSQL = strSQL + "where " + empresaNavision + "$Reg_ mov_ anexos].[Nº entrada] = @NumEntrada";

            ConfigComun miConfiguraciones = new ConfigComun();
            strSQL = (miConfiguraciones.Es2009(dominius) ? strSQL : miConfiguraciones.getQuery2015(strSQL));

            try
            {
                SqlDataAdapter apAdapter = new SqlDataAdapter(strSQL, strConnectionString);
                apAdapter.SelectCommand.Parameters.AddWithValue("@NumEntrada", numEntrada ?? "");
                apAdapter.Fill(dbs, "Anexos");
                // No row means the entry number does not exist. That case yields an empty string,
                // the same result as an entry whose file cannot be served.
                if (dbs.Tables["Anexos"].Rows.Count > 0)
                {
                    dr = dbs.Tables["Anexos"].Rows[0];

                    // A link is produced when the storage type is "0" or a disk file name is
                    // recorded, and both branches build the same handler URL from the attachment
                    // number. An unmatched attachment leaves both columns DBNull, whose text is
                    // empty, so it falls through to the empty result.
                    if (dr["Tipo almacenamiento"].ToString() == "0")
                    {
                        // The column name goes through GetConverted, so it is transformed the same
                        // way as the query text before the row is indexed.
                        return "anexo.ashx?anexo=" + dr[GetConverted(dominius, "Nº")].ToString();
                    }
                    else if (dr["Nombre archivo en disco"].ToString() != "")
                    {
                        return "anexo.ashx?anexo=" + dr[GetConverted(dominius, "Nº")].ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Utilidades.grabarLogErrores(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Formateo la URL del Contrato que queremos abrir
        /// </summary>
        /// <param name="empleado">Código del empleado</param>
        /// <param name="empresa">Código de empresa</param>
        /// <param name="patronal">Código de patronal</param>
        /// <param name="centro">Código de centro de trabajo</param>
        public static string FormatURLContrato(string empleado, string empresa, string patronal, string centro, string dominius)
        {
            DataTable tabla = ConfigComun.getConfigGeneral(dominius);
            string strConnectionString = tabla.Rows[0]["ConectionString"].ToString();
            string empresaNavision = tabla.Rows[0]["empresaNavision"].ToString();

            string strSQL;
            DataRow dr;
            DataSet dbs = new DataSet();

            //Creo el SQL
            strSQL = "select top 1 " + empresaNavision + "$Anexos].*, ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].* ";
            strSQL = strSQL + "from " + empresaNavision + "$Anexos] left outer join ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos] on ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nº] = ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Nº anexo] ";
            // Rows are limited to the NOMINA / CONTRATOS classification for one company (matched
            // on Cód_ cliente), contribution account, work centre and worker. The Tema condition
            // on the left-joined movement table also drops attachments that have no movement
            // entry, since a NULL Tema fails LIKE.
            strSQL = strSQL + "where " + empresaNavision + "$Anexos].[Código clasificación] = 'NOMINA' and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Sub Clave clasificación] = 'CONTRATOS' and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Cód_ cliente] = @Empresa and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Número Patronal] = @Patronal and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Centro Trabajo] = @Centro and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Cod_ trabajador] = @Empleado and ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Tema] LIKE 'Contrato%' ";
            // With top 1 and descending attachment number, only the highest-numbered matching
            // contract is used. For example, if contracts numbered 40 and 57 both match, 57 is
            // returned.
            strSQL = strSQL + "order by " + empresaNavision + "$Anexos].[Nº] desc";

            ConfigComun miConfiguraciones = new ConfigComun();
            strSQL = (miConfiguraciones.Es2009(dominius) ? strSQL : miConfiguraciones.getQuery2015(strSQL));
            try
            {
                SqlDataAdapter apAdapter = new SqlDataAdapter(strSQL, strConnectionString);
                apAdapter.SelectCommand.Parameters.AddWithValue("@Empresa", empresa ?? "");
                apAdapter.SelectCommand.Parameters.AddWithValue("@Patronal", patronal ?? "");
                apAdapter.SelectCommand.Parameters.AddWithValue("@Centro", centro ?? "");
                apAdapter.SelectCommand.Parameters.AddWithValue("@Empleado", empleado ?? "");
                apAdapter.Fill(dbs, "Contratos");
                // The outcome rules are the same as in FormatURL: a handler link for storage type
                // "0" or a recorded disk file name, otherwise an empty string.
                if (dbs.Tables["Contratos"].Rows.Count > 0)
                {
                    dr = dbs.Tables["Contratos"].Rows[0];

                    if (dr["Tipo almacenamiento"].ToString() == "0")
                    {
                        return "anexo.ashx?anexo=" + dr[GetConverted(dominius, "Nº")].ToString();
                    }
                    else if (dr["Nombre archivo en disco"].ToString() != "")
                    {
                        return "anexo.ashx?anexo=" + dr[GetConverted(dominius, "Nº")].ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Utilidades.grabarLogErrores(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Applies to a single column name the same rewrite that Es2009 and getQuery2015 apply to
        /// whole statements, so DataRow lookups use a name transformed like the query. It creates a
        /// new ConfigComun and checks Es2009 on every call.
        /// </summary>
        private static string GetConverted(string dominius, string cadena)
        {
            ConfigComun miConfiguraciones = new ConfigComun();
            return (miConfiguraciones.Es2009(dominius) ? cadena : miConfiguraciones.getQuery2015(cadena));
        }

        /// <summary>
        /// Decides whether a download label should be shown for one movement entry. It returns the
        /// localized DESCARGAR_ANEXO text for uiculture when the file is considered reachable, and
        /// an empty string otherwise.
        /// </summary>
        public static string FormatAdjunto(string numEntrada, string uiculture, string dominius)
        {
            DataTable tabla = ConfigComun.getConfigGeneral(dominius);
            // tipoAccesoFicheros decides below whether the disk existence check is skipped.
            string tipoAccesoFicheros = tabla.Rows[0]["tipoAccesoFicheros"].ToString();
            string empresaNavision = tabla.Rows[0]["empresaNavision"].ToString();
            string strConnectionString = tabla.Rows[0]["ConectionString"].ToString();

            string strSQL;
            DataRow dr;
            DataSet dbs = new DataSet();

            //Creo el SQL
            strSQL = "select " + empresaNavision + "$Reg_ mov_ anexos].[Nº entrada], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nº], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Ruta archivo], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Cód_ cliente], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Tipo almacenamiento], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Extensión archivo], ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nombre archivo en disco] ";
            strSQL = strSQL + "from " + empresaNavision + "$Reg_ mov_ anexos] left outer join ";
            strSQL = strSQL + empresaNavision + "$Anexos] on ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Nº anexo] = ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nº] ";
            // The lookup is the same as in FormatURL, but it also selects Cód_ cliente, which
            // chooses the folder when the path is built.
            strSQL = strSQL + "where " + empresaNavision + "$Reg_ mov_ anexos].[Nº entrada] = @NumEntrada";

            ConfigComun miConfiguraciones = new ConfigComun();
            strSQL = (miConfiguraciones.Es2009(dominius) ? strSQL : miConfiguraciones.getQuery2015(strSQL));
            try
            {
                SqlDataAdapter apAdapter = new SqlDataAdapter(strSQL, strConnectionString);
                apAdapter.SelectCommand.Parameters.AddWithValue("@NumEntrada", numEntrada ?? "");
                apAdapter.Fill(dbs, "Anexos");
                if (dbs.Tables["Anexos"].Rows.Count > 0)
                {
                    dr = dbs.Tables["Anexos"].Rows[0];

                    // Storage type "0" returns the label at once, before any access-mode or file
                    // check.
                    if (dr["Tipo almacenamiento"].ToString() == "0")
                    {
                        return Multiidioma.getTextoIdioma(Multiidioma.DESCARGAR_ANEXO, uiculture);
                    }

                    //Servidor FTP
                    if (tipoAccesoFicheros != null && tipoAccesoFicheros.ToUpper().Equals("FTPS"))
                    {
                        return Multiidioma.getTextoIdioma(Multiidioma.DESCARGAR_ANEXO, uiculture);
                    }

                    //Sobre Disco
                    if (dr["Nombre archivo en disco"].ToString() != "")
                    {
                        string strRuta = "";
                        if (dr[GetConverted(dominius, "Cód_ cliente")].ToString().Equals(""))
                            strRuta = "\\NOCLASIF\\" + dr["Nombre archivo en disco"].ToString() + "." + dr[GetConverted(dominius, "Extensión archivo")].ToString();
                        else
                            strRuta = "\\" + dr["Ruta archivo"].ToString().Substring(dr["Ruta archivo"].ToString().LastIndexOf("\\")) + "\\" + dr["Nombre archivo en disco"].ToString() + "." + dr[GetConverted(dominius, "Extensión archivo")].ToString();

                        //Compruebo que exista el anexo
                        if (Datos.ExistsFile(strRuta, dominius))
                        {
                            return Multiidioma.getTextoIdioma(Multiidioma.DESCARGAR_ANEXO, uiculture);
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Utilidades.grabarLogErrores(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que formatea un enlace espcífico para los ficheros de contrato
        /// </summary>
        public static string FormatAdjuntoContrato(string empleado, string empresa, string patronal, string centro, string dominius)
        {
            DataTable tabla = ConfigComun.getConfigGeneral(dominius);
            string strConnectionString = tabla.Rows[0]["ConectionString"].ToString();
            string empresaNavision = tabla.Rows[0]["empresaNavision"].ToString();

            string strSQL;
            DataRow dr;
            DataSet dbs = new DataSet();

            //Creo el SQL
            strSQL = "select top 1 " + empresaNavision + "$Anexos].*, ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].* ";
            strSQL = strSQL + "from " + empresaNavision + "$Anexos] left outer join ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos] on ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Nº] = ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Nº anexo] ";
            strSQL = strSQL + "where " + empresaNavision + "$Anexos].[Código clasificación] = 'NOMINA' and " + empresaNavision + "$Anexos].[Publicar] = 1 and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Sub Clave clasificación] = 'CONTRATOS' and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Cód_ cliente] = @Empresa and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Número Patronal] = @Patronal and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Centro Trabajo] = @Centro and ";
            strSQL = strSQL + empresaNavision + "$Anexos].[Cod_ trabajador] = @Empleado and ";
            strSQL = strSQL + empresaNavision + "$Reg_ mov_ anexos].[Tema] LIKE 'Contrato%' ";
            strSQL = strSQL + "order by " + empresaNavision + "$Anexos].[Nº] desc";

            ConfigComun miConfiguraciones = new ConfigComun();
            strSQL = (miConfiguraciones.Es2009(dominius) ? strSQL : miConfiguraciones.getQuery2015(strSQL));
            try
            {
                SqlDataAdapter apAdapter = new SqlDataAdapter(strSQL, strConnectionString);
                apAdapter.SelectCommand.Parameters.AddWithValue("@Empresa", empresa ?? "");
                apAdapter.SelectCommand.Parameters.AddWithValue("@Patronal", patronal ?? "");
                apAdapter.SelectCommand.Parameters.AddWithValue("@Centro", centro ?? "");
                apAdapter.SelectCommand.Parameters.AddWithValue("@Empleado", empleado ?? "");
                apAdapter.Fill(dbs, "Contratos");
                // No matching contract gives an empty string, so no icon is rendered.
                if (dbs.Tables["Contratos"].Rows.Count > 0)
                {
                    dr = dbs.Tables["Contratos"].Rows[0];

                    // Storage type "0" gets the icon without any file check.
                    if (dr["Tipo almacenamiento"].ToString() == "0")
                    {
                        return "<i class='fa fa-file-text' title='" + dr["Tema"].ToString() + "'></i>";
                    }
                    //Sobre Disco
                    else if (dr["Nombre archivo en disco"].ToString() != "")
                    {
                        string strRuta = "";
                        // The folder here is the client code itself, not the last folder of Ruta
                        // archivo. For example, client code C01 with file abc.pdf gives
                        // \C01\abc.pdf. Without a client code, the NOCLASIF folder is used as in
                        // FormatAdjunto.
                        if (dr[GetConverted(dominius, "Cód_ cliente")].ToString().Equals(""))
                            strRuta = "\\NOCLASIF\\" + dr["Nombre archivo en disco"].ToString() + "." + dr[GetConverted(dominius, "Extensión archivo")].ToString();
                        else
                            strRuta = "\\" + dr[GetConverted(dominius, "Cód_ cliente")].ToString() + "\\" + dr["Nombre archivo en disco"].ToString() + "." + dr[GetConverted(dominius, "Extensión archivo")].ToString();

                        //Compruebo que exista el anexo
                        if (Datos.ExistsFile(strRuta, dominius))
                        {
                            // The icon is returned only when Datos.ExistsFile finds the built path
                            // for this domain.
                            return "<i class='fa fa-file-text' title='" + dr["Tema"].ToString() + "'></i>";
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Utilidades.grabarLogErrores(ex);
                throw ex;
            }
        }
        #endregion

        #region Comunes
        /// <summary>
        /// Maps calculation type "0", "1" and "2" to the localized NOMINA, PAGA_EXTRA and
        /// DIFERENCIAS texts for pLanguage. Any other value, null included, falls to default and
        /// gives an empty string.
        /// </summary>
        public static string getTipoCalculo(string tipoCalculo, string pLanguage)
        {
            switch (tipoCalculo)
            {
                case "0":
                    return Multiidioma.getTextoIdioma(Multiidioma.NOMINA, pLanguage);
                case "1":
                    return Multiidioma.getTextoIdioma(Multiidioma.PAGA_EXTRA, pLanguage);
                case "2":
                    return Multiidioma.getTextoIdioma(Multiidioma.DIFERENCIAS, pLanguage);
                default:
                    return "";
            }
        }
        #endregion
}
