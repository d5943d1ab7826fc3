/*
 * Turns a numeric text identifier plus a language name into display text in Catalan, English or
 * Spanish. The texts are labels, status names, e-mail subject and body fragments, and
 * password-reset prompts. The public constants are the identifiers, and each one must go to
 * whichever of the three lookup methods holds its case: a plain string lookup, a lookup that
 * splices one caller-supplied value into the text, or a lookup that returns a fixed-order string
 * array. Each method switches first on the identifier and then on the exact language name, so any
 * other language value, null included, gets the Spanish text. Nothing is stored between calls, so
 * each result depends only on the arguments.
 */
using System;

/// <summary>
/// Static class whose members are all constants or static methods, so it is never instantiated and
/// keeps no state. The identifiers are const, which means the compiler copies their numeric values
/// into every calling assembly. Renumbering one therefore means recompiling all callers, or older
/// callers keep sending the old number and land on a different text or on the empty default.
/// </summary>
public static class Multiidioma {
    /// <summary>
    /// The password-expiry warning is split by count. PASSWORD_1_DIA needs no number and is
    /// answered by the two-argument getTextoIdioma. PASSWORD_N_DIAS needs the day count and is
    /// answered only by the three-argument overload, which reads it from parametro. Sending
    /// PASSWORD_N_DIAS to the two-argument method matches no case there and yields an empty string,
    /// so the caller has to choose the method by the count.
    /// </summary>
    public const int PASSWORD_1_DIA = 1000;
    public const int PASSWORD_N_DIAS = 1001;
    /// <summary>
    /// ULTIMA_CONEXION through NO are short page captions. The ULTIMA_CONEXION text ends in a colon
    /// and a space in all three languages, so a caller can append the connection time directly
    /// without adding its own separator.
    /// </summary>
    public const int ULTIMA_CONEXION = 1002;
    public const int AVISO_LEGAL = 1003;
    public const int PRIVACIDAD_DATOS = 1004;
    public const int POLITICA_USO = 1005;
    public const int SI = 1006;
    public const int NO = 1007;
    /// <summary>
    /// The twelve month identifiers run without gaps from 1050 to 1061 in calendar order. A month
    /// number m from 1 to 12 therefore maps to ENERO + m - 1; for m = 3 that is 1050 + 2 = 1052,
    /// which is MARZO. Inserting or renumbering a value inside this block would shift every later
    /// month in that arithmetic.
    /// </summary>
    public const int ENERO = 1050;
    public const int FEBRERO = 1051;
    public const int MARZO = 1052;
    public const int ABRIL = 1053;
    public const int MAYO = 1054;
    public const int JUNIO = 1055;
    public const int JULIO = 1056;
    public const int AGOSTO = 1057;
    public const int SEPTIEMBRE = 1058;
    public const int OCTUBRE = 1059;
    public const int NOVIEMBRE = 1060;
    public const int DICIEMBRE = 1061;
    /// <summary>
    /// Marital statuses occupy 1070 to 1074 contiguously. Their Catalan and Spanish texts end in a
    /// '/a' suffix so one string covers both grammatical genders; the English texts need no marker.
    /// </summary>
    public const int SOLTERO = 1070;
    public const int CASADO = 1071;
    public const int VIUDO = 1072;
    public const int SEPARADO = 1073;
    public const int DIVORCIADO = 1074;
    /// <summary>
    /// From 1100 to 1173 the identifiers are field captions for employee, bank, training, travel
    /// and skills data, numbered one after another. The lookup itself depends only on uniqueness,
    /// not on that order. Within any one method, two constants with the same value cannot both be
    /// case labels, or the switch does not compile.
    /// </summary>
    public const int EMPLEADO = 1100;
    public const int UNIDAD_ORGANIZATIVA = 1101;
    public const int PUESTO_TRABAJO = 1102;
    public const int NOTIFICACION = 1103;
    public const int DOMICILIO = 1104;
    public const int POBLACION = 1105;
    public const int PROVINCIA = 1106;
    public const int PAIS = 1107;
    public const int TELEFONO_PRINCIPAL = 1108;
    public const int TELEFONO_ADICIONAL = 1109;
    public const int TELEFONO_MOVIL = 1110;
    public const int ESTADO_CIVIL = 1111;
    public const int DESCRIPCION = 1112;
    public const int DESDE = 1113;
    public const int HASTA = 1114;
    public const int NUMERO_HORAS = 1115;
    public const int HORAS_JORNADA = 1116;
    public const int ACCION_FORMATIVA = 1117;
    public const int TIPO = 1118;
    public const int OBSERVACIONES = 1119;
    public const int CURSO = 1120;
    /// <summary>
    /// The bank captions form two sets. 1121 to 1124 cover the domestic bank code, branch code,
    /// check digit and account number. 1125 to 1129 cover the IBAN country code, BBAN number, ISO
    /// country, IBAN check digit and SWIFT code. Each piece of an account therefore has its own
    /// caption identifier.
    /// </summary>
    public const int CODIGO_BANCO = 1121;
    public const int CODIGO_SUCURSAL = 1122;
    public const int DIGITO_CONTROL = 1123;
    public const int NUMERO_CUENTA = 1124;
    public const int CODIGO_PAIS_IBAN = 1125;
    public const int NUMERO_CUENTA_BBAN = 1126;
    public const int CODIGO_ISO_PAIS_BANCO = 1127;
    public const int DIGITO_CONTROL_IBAN = 1128;
    public const int CODIGO_SWIFT = 1129;
    public const int OFERTA = 1130;
    public const int CARACTERISTICAS = 1131;
    public const int CODIGO_MATERIAL = 1132;
    public const int CANTIDAD = 1133;
    public const int IDENTIFICACION = 1134;
    public const int IDIOMA = 1135;
    public const int NIVEL_HABLADO = 1136;
    public const int NIVEL_ESCRITO = 1137;
    public const int NIVEL_LECTURA = 1138;
    public const int FORMACION = 1139;
    public const int ESPECIALIDAD = 1140;
    public const int CENTRO = 1141;
    public const int INICIO = 1142;
    public const int FINALIZACION = 1143;
    public const int ANYOS_INVERTIDOS = 1144;
    public const int FECHA_SALIDA = 1145;
    public const int FECHA_REGRESO = 1146;
    public const int MOTIVO_VIAJE = 1147;
    /// <summary>
    /// ORIGEN_DESTINO_1 to ORIGEN_DESTINO_6 are consecutive, from 1148 to 1153. Leg k of a trip
    /// maps to ORIGEN_DESTINO_1 + k - 1; for leg 4 that gives 1148 + 3 = 1151, which is
    /// ORIGEN_DESTINO_4. A seventh leg would need 1154, and IMPORTE_SOLICITADO already holds that
    /// value.
    /// </summary>
    public const int ORIGEN_DESTINO_1 = 1148;
    public const int ORIGEN_DESTINO_2 = 1149;
    public const int ORIGEN_DESTINO_3 = 1150;
    public const int ORIGEN_DESTINO_4 = 1151;
    public const int ORIGEN_DESTINO_5 = 1152;
    public const int ORIGEN_DESTINO_6 = 1153;
    public const int IMPORTE_SOLICITADO = 1154;
    public const int IMPORTE_ADICIONAL = 1155;
    public const int CONOCIMIENTO = 1156;
    public const int NIVEL = 1157;
    public const int EXPERIENCIA = 1158;
    public const int ULTIMO_USO = 1159;
    public const int AVISO = 1160;
    public const int RETRASO = 1161;
    public const int COMUNICACION = 1162;
    public const int INTERNO = 1163;
    public const int EXTERNO = 1164;
    public const int EXPEDIENTE = 1165;
    public const int SECUENCIA = 1166;
    /// <summary>
    /// JORNADA_COMPLETA returns its own '(100%)'. JORNADA_PARCIAL, JORNADA_REDUCIDA and PLURIEMPLEO
    /// return text ending in an open parenthesis, so the caller has to append the percentage and
    /// the closing bracket to complete the caption.
    /// </summary>
    public const int JORNADA_COMPLETA = 1167;
    public const int JORNADA_PARCIAL = 1168;
    public const int JORNADA_REDUCIDA = 1169;
    public const int PLURIEMPLEO = 1170;
    /// <summary>
    /// The three notification captions describe what happened to a notification: sent, answered or
    /// modified. Their texts are fixed and take no parameter, so they live in the two-argument
    /// lookup.
    /// </summary>
    public const int NOTIFICACION_ENVIADA = 1171;
    public const int NOTIFICACION_RESPONDIDA = 1172;
    public const int NOTIFICACION_MODIFICADA = 1173;
    /// <summary>
    /// The SELECTOR_ texts are framed by three dashes on each side so they read differently from
    /// ordinary values. SELECTOR_TODAS and SELECTOR_TIPOS_NOTICIAS both give 'ALL' in English. They
    /// stay separate identifiers because the Catalan and Spanish wording differs by grammatical
    /// gender.
    /// </summary>
    public const int SELECTOR_TODAS = 1190;
    public const int SELECTOR_EVALUADORES = 1191;
    public const int SELECTOR_EMPRESAS_EVALUADORES = 1192;
    public const int SELECTOR_TIPOS_NOTICIAS = 1193;
    /// <summary>
    /// Absence and leave types run from 1200 to 1212. The two request captions, for personal days
    /// and vacation, sit before the plain type names in the same block.
    /// </summary>
    public const int SOLICITUD_DIAS_USO_PERSONAL = 1200;
    public const int DIAS_USO_PERSONAL = 1201;
    public const int SOLICITUD_VACACIONES = 1202;
    public const int VACACIONES = 1203;
    public const int ENFERMEDAD = 1204;
    public const int ACCIDENTE = 1205;
    public const int MATERNIDAD = 1206;
    public const int PATERNIDAD = 1207;
    public const int PERMISO_RETRIBUIDO = 1208;
    public const int PERMISO_NO_RETRIBUIDO = 1209;
    public const int FESTIVO_NO_RECUPERABLE = 1210;
    public const int FESTIVO_TRABAJADO = 1211;
    public const int FESTIVO = 1212;
    /// <summary>
    /// DESCARGAR_ANEXO and DESCARGAR_DOCUMENTO share the value 1300, so either name can be passed
    /// to either lookup. The two-argument getTextoIdioma answers either one with the cloud-download
    /// icon markup. The three-argument overload answers either one with the clip image whose
    /// tooltip carries parametro. One switch can hold a given value only once, which is why each
    /// method names just one of the two constants.
    /// </summary>
    public const int DESCARGAR_ANEXO = 1300;
    public const int DESCARGAR_DOCUMENTO = 1300;
    /// <summary>
    /// The two manager identifiers return complete img tags rather than words. The first is used
    /// where a mail can be sent to the manager; the second flags a manager with no mail address on
    /// record.
    /// </summary>
    public const int MANAGER_ENVIAR_CORREO = 1350;
    public const int MANAGER_SIN_CORREO = 1351;
    /// <summary>
    /// Pay document types run from 1400 to 1407 without gaps. They cover regular payroll, extra
    /// pay, differences, settlement, back pay and salary-processing items.
    /// </summary>
    public const int NOMINA = 1400;
    public const int PAGA_EXTRA = 1401;
    public const int DIFERENCIAS = 1402;
    public const int FINIQUITO = 1403;
    public const int PAGA_RETROACTIVA = 1404;
    public const int DIFERENCIAS_NOMINA = 1405;
    public const int DIFERENCIAS_PAGA_EXTRA = 1406;
    public const int SALARIO_TRAMITACION = 1407;
    /// <summary>
    /// These three identifiers name how an amount is expressed: by percentage, by fixed amount or
    /// by count. Their English texts drop the 'by' and give the bare nouns.
    /// </summary>
    public const int POR_PORCENTAJE = 1500;
    public const int POR_IMPORTE = 1501;
    public const int POR_CANTIDAD = 1502;
    /// <summary>
    /// These identifiers are section headings and prompts. The EMPLEADOS_UO_SELECCIONADA,
    /// TAREAS_PLAZA and TAREAS_PUESTO_TRABAJO texts end in a colon so a list can follow directly.
    /// </summary>
    public const int COMENTARIOS_EMPLEADO = 1510;
    public const int EMPLEADOS_UO_SELECCIONADA = 1520;
    public const int HISTORIAL_SALARIAL = 1530;
    public const int TAREAS_PLAZA = 1531;
    public const int TAREAS_PUESTO_TRABAJO = 1532;
    /// <summary>
    /// These are paired outcome labels for surveys, scoring and phase progression. PASA_FASE and
    /// NO_PASA_FASE, and PREMIO and SANCION, are each adjacent values, so the second of each pair
    /// is the first plus one.
    /// </summary>
    public const int HACER_ENCUESTA = 1540;
    public const int SIN_PUNTUAR = 1550;
    public const int PASA_FASE = 1560;
    public const int NO_PASA_FASE = 1561;
    public const int PREMIO = 1570;
    public const int SANCION = 1571;
    public const int ANUALES = 1580;
    public const int MENSUALES = 1581;
    public const int ANYOS = 1590;
    public const int MESES = 1591;
    /// <summary>
    /// The shift names start with ' - ' in all three languages, so they are meant to be appended as
    /// suffixes to another caption rather than shown on their own.
    /// </summary>
    public const int MANYANA = 1600;
    public const int TARDE = 1601;
    public const int NOCHE = 1602;
    /// <summary>
    /// Fitness verdicts come in three adjacent values, from 1610 to 1612: suitable, unsuitable, and
    /// suitable with limitations.
    /// </summary>
    public const int APTO = 1610;
    public const int NO_APTO = 1611;
    public const int APTO_CON_LIMITACIONES = 1612;
    /// <summary>
    /// SELECCION and EVALUACION, NACIONAL and TRANSFRONTERIZA, and the four RIESGOS_ scope levels
    /// from company down to job position are each small contiguous groups.
    /// </summary>
    public const int SELECCION = 1620;
    public const int EVALUACION = 1621;
    public const int NACIONAL = 1630;
    public const int TRANSFRONTERIZA = 1631;
    public const int RIESGOS_EMPRESA = 1640;
    public const int RIESGOS_CENTRO = 1641;
    public const int RIESGOS_ZONA = 1642;
    public const int RIESGOS_PUESTO = 1643;
    /// <summary>
    /// Labour contract types run from 2000 to 2009 without gaps. APRENDIZ returns the same Spanish
    /// and Catalan word as the FORMACION caption, so the two cannot be told apart by their
    /// displayed text alone.
    /// </summary>
    public const int INDEFINIDO = 2000;
    public const int EVENTUAL = 2001;
    public const int OBRA_SERVICIO = 2002;
    public const int INTERINIDAD = 2003;
    public const int APRENDIZ = 2004;
    public const int PRACTICAS = 2005;
    public const int RELEVO = 2006;
    public const int FIJO_DISCONTINUO = 2007;
    public const int BECARIO_INVESTIGACION = 2008;
    public const int BECARIO_PROGRAMA_FORMACION = 2009;
    /// <summary>
    /// COMPLETA, REDUCIDA and PARCIAL are bare working-day adjectives with no percentage or open
    /// bracket. They differ from the JORNADA_ captions, which are built for appending a value.
    /// </summary>
    public const int COMPLETA = 2100;
    public const int REDUCIDA = 2101;
    public const int PARCIAL = 2102;
    /// <summary>
    /// Travel request states run contiguously from 3000 to 3011. The VIAJE_TOTALES heading sits
    /// apart at 3020, leaving room for more states before it without renumbering.
    /// </summary>
    public const int VIAJE_PENDIENTE_ACEPTAR = 3000;
    public const int VIAJE_NO_ACEPTADO = 3001;
    public const int VIAJE_PENDIENTE_GESTIONAR = 3002;
    public const int VIAJE_GESTION_FINALIZADA = 3003;
    public const int VIAJE_PENDIENTE_LIQUIDAR = 3004;
    public const int VIAJE_LIQUIDADO = 3005;
    public const int VIAJE_ANULADO = 3006;
    public const int VIAJE_NOTIFICACION_ELIMINADA = 3007;
    public const int VIAJE_NOTIFICACION_ANULADA = 3008;
    public const int VIAJE_LIQUIDACION_ANULADA = 3009;
    public const int VIAJE_LIQUIDACION_EN_PROCESO = 3010;
    public const int VIAJE_INICIAL = 3011;
    public const int VIAJE_TOTALES = 3020;
    /// <summary>
    /// Employment-history change kinds run from 4000 to 4026 without gaps. CAMBIO_ALTA, the initial
    /// hire, is the first value, and the three free-field changes at 4017 to 4019 are numbered like
    /// the other additional items.
    /// </summary>
    public const int CAMBIO_ALTA = 4000;
    public const int CAMBIO_CENTRO_TRABAJO = 4001;
    public const int CAMBIO_CATEGORIA = 4002;
    public const int CAMBIO_CONTRATO = 4003;
    public const int CAMBIO_BONIFICACION = 4004;
    public const int CAMBIO_OCUPACION = 4005;
    public const int CAMBIO_GRUPO_COTIZACION = 4006;
    public const int CAMBIO_JORNADA = 4007;
    public const int CAMBIO_INICIO_INACTIVIDAD = 4008;
    public const int CAMBIO_INICIO_ACTIVIDAD = 4009;
    public const int CAMBIO_CONVENIO = 4010;
    public const int CAMBIO_IT = 4011;
    public const int CAMBIO_GRUPO_PROFESIONAL = 4012;
    public const int CAMBIO_REGULACION_EMPLEO = 4013;
    public const int CAMBIO_SALARIO_FIJO = 4014;
    public const int CAMBIO_EXTRANJERO = 4015;
    public const int CAMBIO_NIVEL_SALARIAL = 4016;
    public const int CAMBIO_CAMPO_LIBRE_1 = 4017;
    public const int CAMBIO_CAMPO_LIBRE_2 = 4018;
    public const int CAMBIO_CAMPO_LIBRE_3 = 4019;
    public const int CAMBIO_DEPARTAMENTO = 4020;
    public const int CAMBIO_UNIDAD_ORGANIZATIVA = 4021;
    public const int CAMBIO_AREA = 4022;
    public const int CAMBIO_PUESTO_TRABAJO = 4023;
    public const int CAMBIO_PLAZA = 4024;
    public const int CAMBIO_PUESTO_ADICIONL_1 = 4025;
    public const int CAMBIO_PUESTO_ADICIONL_2 = 4026;
    /// <summary>
    /// The general states from 5000 to 5011 include gender pairs: CERRADA and CERRADO, CANCELADA
    /// and CANCELADO, INICIADO and INICIADA. Catalan and Spanish need different endings to agree
    /// with the noun they describe. English returns the same word for both members of each pair.
    /// </summary>
    public const int ESTADO_ABIERTA = 5000;
    public const int ESTADO_ACEPTADA = 5001;
    public const int ESTADO_RECHAZADA = 5002;
    public const int ESTADO_CERRADA = 5003;
    public const int ESTADO_CANCELADA = 5004;
    public const int ESTADO_CERRADO = 5005;
    public const int ESTADO_CANCELADO = 5006;
    public const int ESTADO_PENDIENTE = 5007;
    public const int ESTADO_INICIADO = 5008;
    public const int ESTADO_INICIADA = 5009;
    public const int ESTADO_ANULADA = 5010;
    public const int ESTADO_NO_APLICA = 5011;
    /// <summary>
    /// 5100 to 5102 classify how often or by what line something applies. 5200 to 5208 cover
    /// appraisal process types and the phase and process states. 5300 stands alone for a closed
    /// case file.
    /// </summary>
    public const int ESTADO_HABITUAL = 5100;
    public const int ESTADO_OCASIONAL = 5101;
    public const int ESTADO_JERARQUICO = 5102;
    public const int ESTADO_MIXTO = 5200;
    public const int ESTADO_OBJETIVOS = 5201;
    public const int ESTADO_COMPETENCIAS = 5202;
    public const int ESTADO_FASE_PENDIENTE = 5203;
    public const int ESTADO_FASE_EVALUADA = 5204;
    public const int ESTADO_FASE_CANCELADA = 5205;
    public const int ESTADO_PROCESO_FINALIZADO = 5206;
    public const int ESTADO_PROCESO_CANCELADO = 5207;
    public const int ESTADO_PROCESO_CERRADO = 5208;
    public const int ESTADO_EXPEDIENTE_CERRADO = 5300;
    /// <summary>
    /// MSG_SUBJECT_1 to MSG_SUBJECT_4 are mail subjects that embed a name through parametro, so
    /// they are answered by the three-argument overload. MSG_SUBJECT_5 has no placeholder and is
    /// answered by the two-argument lookup.
    /// </summary>
    public const int MSG_SUBJECT_1 = 6000;
    public const int MSG_SUBJECT_2 = 6001;
    public const int MSG_SUBJECT_3 = 6002;
    public const int MSG_SUBJECT_4 = 6003;
    public const int MSG_SUBJECT_5 = 6004;
    /// <summary>
    /// The tens digit groups fragments that are concatenated into one mail body. 6200 to 6207 form
    /// the reply sent to the requester. 6210 to 6216 form the notice to a manager. 6220 to 6225
    /// form the notice to the human-resources manager. 6230 to 6234 form the travel-request notice.
    /// 6235 and 6236 split the new-password message. Each fragment closes tags that the previous
    /// one left open, so the pieces have to be joined in numeric order.
    /// </summary>
    public const int MSG_BODY_1 = 6200;
    public const int MSG_BODY_2 = 6201;
    public const int MSG_BODY_3 = 6202;
    public const int MSG_BODY_4 = 6203;
    public const int MSG_BODY_5 = 6204;
    public const int MSG_BODY_6 = 6205;
    public const int MSG_BODY_7 = 6206;
    public const int MSG_BODY_10 = 6210;
    public const int MSG_BODY_11 = 6211;
    public const int MSG_BODY_12 = 6212;
    public const int MSG_BODY_13 = 6213;
    public const int MSG_BODY_14 = 6214;
    public const int MSG_BODY_15 = 6215;
    public const int MSG_BODY_16 = 6216;
    public const int MSG_BODY_20 = 6220;
    public const int MSG_BODY_21 = 6221;
    public const int MSG_BODY_22 = 6222;
    public const int MSG_BODY_23 = 6223;
    public const int MSG_BODY_24 = 6224;
    public const int MSG_BODY_25 = 6225;
    public const int MSG_BODY_30 = 6230;
    public const int MSG_BODY_31 = 6231;
    public const int MSG_BODY_32 = 6232;
    public const int MSG_BODY_33 = 6233;
    public const int MSG_BODY_34 = 6234;
    public const int MSG_BODY_35 = 6235;
    public const int MSG_BODY_36 = 6236;
    /// <summary>
    /// These values skip 6242, so MSG_PASSWORD_3 is 6243 rather than MSG_PASSWORD_1 + 2.
    /// MSG_PASSWORD_1 to MSG_PASSWORD_6 and MSG_PASSWORD_8 take a value through parametro and live
    /// in the three-argument overload. MSG_PASSWORD_7, MSG_PASSWORD_9 and MSG_PASSWORD_10 are fixed
    /// texts in the two-argument one.
    /// </summary>
    public const int MSG_PASSWORD_1 = 6240;
    public const int MSG_PASSWORD_2 = 6241;
    public const int MSG_PASSWORD_3 = 6243;
    public const int MSG_PASSWORD_4 = 6244;
    public const int MSG_PASSWORD_5 = 6245;
    public const int MSG_PASSWORD_6 = 6246;
    public const int MSG_PASSWORD_7 = 6247;
    public const int MSG_PASSWORD_8 = 6248;
    public const int MSG_PASSWORD_9 = 6249;
    public const int MSG_PASSWORD_10 = 6250;
    /// <summary>
    /// The identifiers from 6300 to 6370 are messages tied to particular screens: confirmation
    /// questions, success notices and refusal notices. They take no parameter and are all answered
    /// by the two-argument lookup.
    /// </summary>
    public const int MSG_BENEFICIOS_SOCIALES_1 = 6300;
    public const int MSG_CONFIGURACION_USUARIO_1 = 6310;
    public const int MSG_CONFIGURACION_USUARIO_2 = 6311;
    public const int MSG_EVALUACION_1 = 6320;
    public const int MSG_EVALUADOR_1 = 6330;
    public const int MSG_EVALUADOR_2 = 6331;
    public const int MSG_EVALUADOR_3 = 6332;
    public const int MSG_EVALUADOR_4 = 6333;
    public const int MSG_EVALUADOR_5 = 6334;
    public const int MSG_INCIDENTES_1 = 6340;
    public const int MSG_ABSENTISMO_1 = 6350;
    public const int MSG_RESPUESTA_1 = 6360;
    public const int MSG_RESPUESTA_2 = 6361;
    public const int MSG_RESPUESTA_3 = 6362;
    public const int MSG_RESPUESTA_4 = 6363;
    public const int MSG_SOLICITUDES_1 = 6370;
    /// <summary>
    /// Error texts from 9000 to 9061 are likewise fixed sentences served by the two-argument
    /// lookup. ERROR_NOTIFICACION_INEXISTENTE is the only one whose text ends in a space for an
    /// appended value.
    /// </summary>
    public const int ERROR_NOTIFICACION_INEXISTENTE = 9000;
    public const int ERROR_CONFIGURACION_USUARIO_1 = 9010;
    public const int ERROR_CONFIGURACION_USUARIO_2 = 9011;
    public const int ERROR_FILTROS_1 = 9020;
    public const int ERROR_MANAGER_1 = 9030;
    public const int ERROR_PASSWORD_1 = 9040;
    public const int ERROR_PASSWORD_2 = 9041;
    public const int ERROR_PASSWORD_3 = 9042;
    public const int ERROR_RESPUESTA_1 = 9050;
    public const int ERROR_RESETPWD_1 = 9060;
    public const int ERROR_RESETPWD_2 = 9061;
    /// <summary>
    /// 9500 to 9506 select string arrays and are answered only by getTextoResetPwdIdioma. Passing
    /// them to either getTextoIdioma overload matches no case and returns an empty string. ERRORES
    /// at 9510 sits in the same range but is a single word answered by the two-argument lookup.
    /// </summary>
    public const int PREGUNTAS_NIVEL_1 = 9500;
    public const int PREGUNTAS_NIVEL_2 = 9501;
    public const int ERRORES_NO_INFORMADO = 9502;
    public const int ERRORES_NO_COINCIDE = 9504;
    public const int ERRORES_USUARIO = 9506;
    public const int ERRORES = 9510;
    /// <summary>
    /// MENSAJES_GENERAL selects a seven-entry array from getTextoResetPwdIdioma. INFORMACION has a
    /// case in both getTextoIdioma overloads, with the same text in each. The three-argument form
    /// ignores parametro for it.
    /// </summary>
    public const int MENSAJES_GENERAL = 9600;
    public const int INFORMACION = 9601;

    #region Textos simples
    /// <summary>
    /// Plain text lookup. The outer switch picks the identifier and a nested switch picks the
    /// language, and every nested branch returns, so each call ends in exactly one return. Example:
    /// getTextoIdioma(MARZO, "English") gives "March". getTextoIdioma(MARZO, "english") gives the
    /// Spanish "Marzo", because the language match is exact and case-sensitive. An identifier with
    /// no case here gives the empty string.
    /// </summary>
    public static string getTextoIdioma(int texto, string pLanguage) {
        try {
            // The case labels are compile-time constants, so their written order has no effect on
            // which one matches. A new identifier can be added anywhere, as long as its value is
            // not already a label in this switch.
            switch (texto) {
                case PASSWORD_1_DIA:
                    // A C# switch on a string compares ordinally. A null pLanguage matches neither
                    // named case and falls to default, so null, empty, misspelled and unsupported
                    // languages all receive the Spanish text rather than an exception.
                    switch (pLanguage) {
                        case "Catalan":
                            return "Falta 1 dia perquè la contrasenya caduqui.";
                        case "English":
                            return "Your password is expiring in one day";
                        // The default branch doubles as the Spanish text. Because every nested
                        // switch ends in a returning default, control can never run past the end
                        // of an outer case. That is what lets these sections compile without a
                        // break; removing a default would make the compiler reject the
                        // fall-through.
                        default:
                            return "Falta 1 día para que la contraseña caduque.";
                    }
                // The trailing colon and space are part of the text in every language, so the
                // caller's appended time stays separated without extra formatting.
                case ULTIMA_CONEXION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Última connexió: ";
                        case "English":
                            return "Last log in: ";
                        default:
                            return "Última conexión: ";
                    }
                case AVISO_LEGAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Avís legal";
                        case "English":
                            return "Legal notice";
                        default:
                            return "Aviso legal";
                    }
                case PRIVACIDAD_DATOS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Privacitat de dades";
                        case "English":
                            return "Privacy statement";
                        default:
                            return "Privacidad de datos";
                    }
                case POLITICA_USO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Política d'ús";
                        case "English":
                            return "Terms of use";
                        default:
                            return "Política de uso";
                    }
                // The returned word differs by language in spelling and accent. Code that needs to
                // know which answer was chosen must keep the identifier rather than compare
                // against the displayed text.
                case SI:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Si";
                        case "English":
                            return "Yes";
                        default:
                            return "Sí";
                    }
                // All three branches return the same text, but each is still a separate entry, so
                // one language can be changed without touching the others.
                case NO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No";
                        case "English":
                            return "No";
                        default:
                            return "No";
                    }
                // The month names are capitalised in every language, as they would be when
                // standing alone as a label. A caller placing them mid-sentence in Catalan or
                // Spanish would get a capitalised month.
                case ENERO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Gener";
                        case "English":
                            return "January";
                        default:
                            return "Enero";
                    }
                case FEBRERO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Febrer";
                        case "English":
                            return "February";
                        default:
                            return "Febrero";
                    }
                case MARZO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Març";
                        case "English":
                            return "March";
                        default:
                            return "Marzo";
                    }
                case ABRIL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Abril";
                        case "English":
                            return "April";
                        default:
                            return "Abril";
                    }
                case MAYO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Maig";
                        case "English":
                            return "May";
                        default:
                            return "Mayo";
                    }
                case JUNIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Juny";
                        case "English":
                            return "June";
                        default:
                            return "Junio";
                    }
                case JULIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Juliol";
                        case "English":
                            return "July";
                        default:
                            return "Julio";
                    }
                case AGOSTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Agost";
                        case "English":
                            return "August";
                        default:
                            return "Agosto";
                    }
                case SEPTIEMBRE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Setembre";
                        case "English":
                            return "September";
                        default:
                            return "Septiembre";
                    }
                case OCTUBRE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Octubre";
                        case "English":
                            return "October";
                        default:
                            return "Octubre";
                    }
                case NOVIEMBRE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Novembre";
                        case "English":
                            return "November";
                        default:
                            return "Noviembre";
                    }
                case DICIEMBRE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Desembre";
                        case "English":
                            return "December";
                        default:
                            return "Diciembre";
                    }
                // These five texts carry the '/a' ending in Catalan and Spanish. The English
                // branches return gender-neutral words, so the same identifier suits any employee.
                case SOLTERO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Solter/a";
                        case "English":
                            return "Single";
                        default:
                            return "Soltero/a";
                    }
                case CASADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Casat/a";
                        case "English":
                            return "Married";
                        default:
                            return "Casado/a";
                    }
                case VIUDO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Vidu/a";
                        case "English":
                            return "Widowed";
                        default:
                            return "Viudo/a";
                    }
                case SEPARADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Separat/a";
                        case "English":
                            return "Separated";
                        default:
                            return "Separado/a";
                    }
                case DIVORCIADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Divorciat/a";
                        case "English":
                            return "Divorced";
                        default:
                            return "Divorciado/a";
                    }
                // EMPLEADO through PAIS are form captions with no trailing punctuation, so the
                // layout that shows them decides on any colon or separator.
                case EMPLEADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Empleat";
                        case "English":
                            return "Employee";
                        default:
                            return "Empleado";
                    }
                case UNIDAD_ORGANIZATIVA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Unitat organitzativa";
                        case "English":
                            return "Organizational unit";
                        default:
                            return "Unidad organizativa";
                    }
                case PUESTO_TRABAJO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Lloc de treball";
                        case "English":
                            return "Job position";
                        default:
                            return "Puesto de trabajo";
                    }
                case NOTIFICACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Notificació";
                        case "English":
                            return "Notification";
                        default:
                            return "Notificación";
                    }
                case DOMICILIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Domicili";
                        case "English":
                            return "Address";
                        default:
                            return "Domicilio";
                    }
                case POBLACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Població";
                        case "English":
                            return "City";
                        default:
                            return "Población";
                    }
                case PROVINCIA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Província";
                        case "English":
                            return "Province/State";
                        default:
                            return "Provincia";
                    }
                case PAIS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "País";
                        case "English":
                            return "Country";
                        default:
                            return "País";
                    }
                // The three phone captions are abbreviated in Catalan and Spanish but spelled out
                // in English, so the English texts are longer for any fixed-width layout.
                case TELEFONO_PRINCIPAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tel. principal";
                        case "English":
                            return "Main phone";
                        default:
                            return "Tél. principal";
                    }
                case TELEFONO_ADICIONAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tel. addicional";
                        case "English":
                            return "Additional phone";
                        default:
                            return "Tél. adicional";
                    }
                case TELEFONO_MOVIL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tel. mòbil";
                        case "English":
                            return "Cell phone";
                        default:
                            return "Tél. móvil";
                    }
                case ESTADO_CIVIL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Estat civil";
                        case "English":
                            return "Marital status";
                        default:
                            return "Estado civil";
                    }
                case DESCRIPCION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Descripció";
                        case "English":
                            return "Description";
                        default:
                            return "Descripción";
                    }
                case DESDE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Des de";
                        case "English":
                            return "From";
                        default:
                            return "Desde";
                    }
                case HASTA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Fins";
                        case "English":
                            return "To";
                        default:
                            return "Hasta";
                    }
                case NUMERO_HORAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Núm. hores";
                        case "English":
                            return "Num. hours";
                        default:
                            return "Núm. horas";
                    }
                case HORAS_JORNADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Hores jornada";
                        case "English":
                            return "Working hours";
                        default:
                            return "Horas jornada";
                    }
                case ACCION_FORMATIVA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Acció formativa";
                        case "English":
                            return "Training session";
                        default:
                            return "Acción formativa";
                    }
                case TIPO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tipus";
                        case "English":
                            return "Type";
                        default:
                            return "Tipo";
                    }
                case OBSERVACIONES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Observacions";
                        case "English":
                            return "Comments";
                        default:
                            return "Observaciones";
                    }
                case CURSO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Curs";
                        case "English":
                            return "Course";
                        default:
                            return "Curso";
                    }
                case CODIGO_BANCO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Codi banc";
                        case "English":
                            return "Bank code";
                        default:
                            return "Código banco";
                    }
                case CODIGO_SUCURSAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Codi sucursal";
                        case "English":
                            return "Branch office code";
                        default:
                            return "Código sucursal";
                    }
                case DIGITO_CONTROL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Dígit control";
                        case "English":
                            return "Check digit";
                        default:
                            return "Dígito control";
                    }
                case NUMERO_CUENTA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Número compte";
                        case "English":
                            return "Account number";
                        default:
                            return "Número cuenta";
                    }
                // The IBAN-related captions are abbreviated unevenly across languages. The English
                // 'ISO code country' is longer than its abbreviated Catalan and Spanish
                // counterparts.
                case CODIGO_PAIS_IBAN:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Codi pais IBAN";
                        case "English":
                            return "IBAN country code";
                        default:
                            return "Cód. país IBAN";
                    }
                case NUMERO_CUENTA_BBAN:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Núm. cmpt. BBAN";
                        case "English":
                            return "Acc. Num. BBAN";
                        default:
                            return "Núm. cta. BBAN";
                    }
                case CODIGO_ISO_PAIS_BANCO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Codi ISO pais ben.";
                        case "English":
                            return "ISO code country";
                        default:
                            return "Cód. ISO país ben.";
                    }
                case DIGITO_CONTROL_IBAN:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Dígit ctrl. IBAN";
                        case "English":
                            return "IBAN check digit";
                        default:
                            return "Dígito ctrl. IBAN";
                    }
                case CODIGO_SWIFT:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Codi Swift";
                        case "English":
                            return "Swift code";
                        default:
                            return "Código Swift";
                    }
                case OFERTA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Oferta";
                        case "English":
                            return "Offer";
                        default:
                            return "Oferta";
                    }
                case CARACTERISTICAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Característiques";
                        case "English":
                            return "Features";
                        default:
                            return "Características";
                    }
                case CODIGO_MATERIAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Codi Material";
                        case "English":
                            return "Equipment code";
                        default:
                            return "Cód. Material";
                    }
                case CANTIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Quantitat";
                        case "English":
                            return "Quantity";
                        default:
                            return "Cantidad";
                    }
                case IDENTIFICACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Identificació";
                        case "English":
                            return "Identification";
                        default:
                            return "Identificación";
                    }
                case IDIOMA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Idioma";
                        case "English":
                            return "Language";
                        default:
                            return "Idioma";
                    }
                case NIVEL_HABLADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Nivell parlat";
                        case "English":
                            return "Spoken level";
                        default:
                            return "Nivel hablado";
                    }
                case NIVEL_ESCRITO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Nivell escrit";
                        case "English":
                            return "Written level";
                        default:
                            return "Nivel escrito";
                    }
                case NIVEL_LECTURA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Nivell lectura";
                        case "English":
                            return "Reading level";
                        default:
                            return "Nivel lectura";
                    }
                case FORMACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Formació";
                        case "English":
                            return "Education";
                        default:
                            return "Formación";
                    }
                case ESPECIALIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Especialitat";
                        case "English":
                            return "Specialization";
                        default:
                            return "Especialidad";
                    }
                case CENTRO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Centre";
                        case "English":
                            return "School";
                        default:
                            return "Centro";
                    }
                case INICIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Inici";
                        case "English":
                            return "Start date";
                        default:
                            return "Inicio";
                    }
                case FINALIZACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Finalització";
                        case "English":
                            return "End date";
                        default:
                            return "Finalización";
                    }
                case ANYOS_INVERTIDOS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Anys invertits";
                        case "English":
                            return "Years";
                        default:
                            return "Años invertidos";
                    }
                case FECHA_SALIDA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Data sortida";
                        case "English":
                            return "Leaving date";
                        default:
                            return "Fecha salida";
                    }
                case FECHA_REGRESO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Data tornada";
                        case "English":
                            return "Returning date";
                        default:
                            return "Fecha regreso";
                    }
                case MOTIVO_VIAJE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Motiu viatge";
                        case "English":
                            return "Reason for the journey";
                        default:
                            return "Motivo viaje";
                    }
                // The six origin-destination captions differ only in their final digit. That digit
                // is part of each literal rather than computed, so adding a leg means adding a
                // constant and a case.
                case ORIGEN_DESTINO_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Origen-Destí 1";
                        case "English":
                            return "Origin-Destination 1";
                        default:
                            return "Origen-Destino 1";
                    }
                case ORIGEN_DESTINO_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Origen-Destí 2";
                        case "English":
                            return "Origin-Destination 2";
                        default:
                            return "Origen-Destino 2";
                    }
                case ORIGEN_DESTINO_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Origen-Destí 3";
                        case "English":
                            return "Origin-Destination 3";
                        default:
                            return "Origen-Destino 3";
                    }
                case ORIGEN_DESTINO_4:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Origen-Destí 4";
                        case "English":
                            return "Origin-Destination 4";
                        default:
                            return "Origen-Destino 4";
                    }
                case ORIGEN_DESTINO_5:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Origen-Destí 5";
                        case "English":
                            return "Origin-Destination 5";
                        default:
                            return "Origen-Destino 5";
                    }
                case ORIGEN_DESTINO_6:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Origen-Destí 6";
                        case "English":
                            return "Origin-Destination 6";
                        default:
                            return "Origen-Destino 6";
                    }
                // The euro sign is part of the caption in all three languages, so amounts shown
                // under it should not carry their own currency symbol if the heading already
                // states it.
                case IMPORTE_SOLICITADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Imp. sol.lic. (€)";
                        case "English":
                            return "Req. Am. (€)";
                        default:
                            return "Imp. solic. (€)";
                    }
                // The Catalan and Spanish texts end in an open parenthesis, so a caller appends
                // the rest of the heading after it.
                case IMPORTE_ADICIONAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Imp. adic. (";
                        case "English":
                            return "Add. Am.";
                        default:
                            return "Imp. adic. (";
                    }
                case CONOCIMIENTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Coneixement";
                        case "English":
                            return "Knowledge";
                        default:
                            return "Conocimiento";
                    }
                case NIVEL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Nivell";
                        case "English":
                            return "Level";
                        default:
                            return "Nivel";
                    }
                case EXPERIENCIA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Experiència";
                        case "English":
                            return "Experience";
                        default:
                            return "Experiencia";
                    }
                case ULTIMO_USO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Últim ús";
                        case "English":
                            return "Latest use";
                        default:
                            return "Último uso";
                    }
                case AVISO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Avís";
                        case "English":
                            return "Alert";
                        default:
                            return "Aviso";
                    }
                case RETRASO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Retràs";
                        case "English":
                            return "Delay";
                        default:
                            return "Retraso";
                    }
                case COMUNICACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Comunicació";
                        case "English":
                            return "Communication";
                        default:
                            return "Comunicación";
                    }
                case INTERNO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Intern";
                        case "English":
                            return "Internal";
                        default:
                            return "Interno";
                    }
                case EXTERNO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Extern";
                        case "English":
                            return "External";
                        default:
                            return "Externo";
                    }
                case EXPEDIENTE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Expedient";
                        case "English":
                            return "File";
                        default:
                            return "Expediente";
                    }
                case SECUENCIA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Sequència";
                        case "English":
                            return "Sequence";
                        default:
                            return "Secuencia";
                    }
                // JORNADA_COMPLETA is the only one of the four working-day captions that is
                // closed, with the fixed '(100%)'. The next three leave the bracket open for a
                // caller-supplied share.
                case JORNADA_COMPLETA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Jornada complerta (100%)";
                        case "English":
                            return "Full time (100%)";
                        default:
                            return "Jornada completa (100%)";
                    }
                // The English text for both JORNADA_PARCIAL and JORNADA_REDUCIDA is 'Part time ('.
                // Once displayed in English, the two identifiers produce identical captions.
                case JORNADA_PARCIAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Jornada parcial (";
                        case "English":
                            return "Part time (";
                        default:
                            return "Jornada parcial (";
                    }
                case JORNADA_REDUCIDA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Jornada reduïda (";
                        case "English":
                            return "Part time (";
                        default:
                            return "Jornada reducida (";
                    }
                case PLURIEMPLEO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pluriocupació (";
                        case "English":
                            return "Concurrent employment (";
                        default:
                            return "Pluriempleo (";
                    }
                case NOTIFICACION_ENVIADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Notificació enviada";
                        case "English":
                            return "Notification submitted";
                        default:
                            return "Notificación enviada";
                    }
                case NOTIFICACION_RESPONDIDA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Notificació resposta";
                        case "English":
                            return "Notification answered";
                        default:
                            return "Notificación respondida";
                    }
                case NOTIFICACION_MODIFICADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Modificar notificació";
                        case "English":
                            return "Modify notification";
                        default:
                            return "Modificar notificación";
                    }
                // The placeholder texts are upper-case and framed by dashes. SELECTOR_EVALUADORES
                // means 'none', and SELECTOR_EMPRESAS_EVALUADORES reports that no processes exist.
                case SELECTOR_TODAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "--- TOTES ---";
                        case "English":
                            return "--- ALL ---";
                        default:
                            return "--- TODAS ---";
                    }
                case SELECTOR_EVALUADORES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "--- CAP ---";
                        case "English":
                            return "--- NONE ---";
                        default:
                            return "--- NINGUNO ---";
                    }
                case SELECTOR_EMPRESAS_EVALUADORES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "--- SENSE PROCESSOS ---";
                        case "English":
                            return "--- NO PROCESSES FOUND ---";
                        default:
                            return "--- SIN PROCESOS ---";
                    }
                case SELECTOR_TIPOS_NOTICIAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "--- TOTS ---";
                        case "English":
                            return "--- ALL ---";
                        default:
                            return "--- TODOS ---";
                    }
                // The request captions for personal days and vacation sit before the bare
                // leave-type names. A screen can show the request title and the type name from
                // adjacent identifiers.
                case SOLICITUD_DIAS_USO_PERSONAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Sol·licitud dies ús personal";
                        case "English":
                            return "Request for personal day";
                        default:
                            return "Solicitud días uso personal";
                    }
                case DIAS_USO_PERSONAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Dies ús personal";
                        case "English":
                            return "Personal days";
                        default:
                            return "Días uso personal";
                    }
                case SOLICITUD_VACACIONES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Sol·licitud vacances";
                        case "English":
                            return "Vacation days request";
                        default:
                            return "Solicitud vacaciones";
                    }
                case VACACIONES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Vacances";
                        case "English":
                            return "Vacation days";
                        default:
                            return "Vacaciones";
                    }
                case ENFERMEDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Malaltia";
                        case "English":
                            return "Sick leave";
                        default:
                            return "Enfermedad";
                    }
                case ACCIDENTE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Accident";
                        case "English":
                            return "Accident";
                        default:
                            return "Accidente";
                    }
                case MATERNIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Maternitat";
                        case "English":
                            return "Maternity leave";
                        default:
                            return "Maternidad";
                    }
                case PATERNIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Paternitat";
                        case "English":
                            return "Paternity leave";
                        default:
                            return "Paternidad";
                    }
                case PERMISO_RETRIBUIDO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Permís retribuït";
                        case "English":
                            return "Paid time off";
                        default:
                            return "Permiso retribuido";
                    }
                case PERMISO_NO_RETRIBUIDO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Permís no retribuït";
                        case "English":
                            return "Unpaid time off";
                        default:
                            return "Permiso no retribuido";
                    }
                case FESTIVO_NO_RECUPERABLE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Festiu no recuperable";
                        case "English":
                            return "Non-recoverable legal holidays";
                        default:
                            return "Festivo no recuperable";
                    }
                case FESTIVO_TRABAJADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Festiu treballat";
                        case "English":
                            return "Legal holiday worked";
                        default:
                            return "Festivo trabajado";
                    }
                case FESTIVO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Festiu";
                        case "English":
                            return "Legal holiday";
                        default:
                            return "Festivo";
                    }
                // Returns markup rather than words: an empty <i> element with Font Awesome icon
                // classes, with the translated tooltip in its title attribute. The caller has to
                // insert it as raw HTML, since encoding it would display the tags. The attribute
                // is single-quoted, so a translated title must not contain an apostrophe.
                case DESCARGAR_ANEXO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "<i class='fa fa-cloud-download fa-fw' title='Descarregar arxiu adjunt'></i>";
                        case "English":
                            return "<i class='fa fa-cloud-download fa-fw' title='Download attachment'></i>";
                        default:
                            return "<i class='fa fa-cloud-download fa-fw' title='Descargar archivo adjunto'></i>";
                    }
                // Returns a complete img tag with alt and title in the chosen language. The src is
                // a relative path, so the browser resolves it against the page that embeds the
                // tag; it reaches the images folder only from a page one directory below the
                // site's images folder.
                case MANAGER_ENVIAR_CORREO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "<img src='../images/mail_forward.png' alt='Enviar correu al manager' title='Enviar un correu al manager' class='imgtip' />";
                        case "English":
                            return "<img src='../images/mail_forward.png' alt='Send email to the manager' title='Send email to the manager' class='imgtip' />";
                        default:
                            return "<img src='../images/mail_forward.png' alt='Enviar correo al manager' title='Enviar un correo al manager' class='imgtip' />";
                    }
                // Same markup pattern as the previous case, with a different image file. Alt and
                // title both explain that the manager has no mail address on record.
                case MANAGER_SIN_CORREO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "<img src='../images/mail_alert.png' alt='Manager sense correu' title='El manager no te adreça de correu informada' class='imgtip' />";
                        case "English":
                            return "<img src='../images/mail_alert.png' alt='Manager withoutr email' title='The manager does not have any email address reported' class='imgtip' />";
                        default:
                            return "<img src='../images/mail_alert.png' alt='Manager sin correo' title='El manager no tiene dirección de correo informada' class='imgtip' />";
                    }
                // The pay-type captions are plain nouns. DIFERENCIAS is the general word, while
                // DIFERENCIAS_NOMINA and DIFERENCIAS_PAGA_EXTRA name which kind of pay the
                // difference applies to.
                case NOMINA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Nòmina";
                        case "English":
                            return "Payroll";
                        default:
                            return "Nómina";
                    }
                case PAGA_EXTRA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Paga extra";
                        case "English":
                            return "Extra pay";
                        default:
                            return "Paga extra";
                    }
                case DIFERENCIAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Diferències";
                        case "English":
                            return "Diferences";
                        default:
                            return "Diferencias";
                    }
                case FINIQUITO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Liquidació";
                        case "English":
                            return "Acquittance";
                        default:
                            return "Finiquito";
                    }
                case PAGA_RETROACTIVA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Paga retroactiva";
                        case "English":
                            return "Retroactive pay";
                        default:
                            return "Paga retroactiva";
                    }
                case DIFERENCIAS_NOMINA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Diferències de nòmina";
                        case "English":
                            return "Payroll diferences";
                        default:
                            return "Diferencias de nómina";
                    }
                case DIFERENCIAS_PAGA_EXTRA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Diferències de paga extra";
                        case "English":
                            return "Extra pays difference";
                        default:
                            return "Diferencias de paga extra";
                    }
                case SALARIO_TRAMITACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Salari de tramitació";
                        case "English":
                            return "Salary processing";
                        default:
                            return "Salario de tramitación";
                    }
                // The English texts here are bare nouns ('Percentage', 'Amount', 'Number'), while
                // Catalan and Spanish keep the 'by' wording. A layout fitted to one language may
                // need room for the other.
                case POR_PORCENTAJE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Per percentatge";
                        case "English":
                            return "Percentage";
                        default:
                            return "Por porcentaje";
                    }
                case POR_IMPORTE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Per import";
                        case "English":
                            return "Amount";
                        default:
                            return "Por importe";
                    }
                case POR_CANTIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Per quantitat";
                        case "English":
                            return "Number";
                        default:
                            return "Por cantidad";
                    }
                // These two captions use the typographic acute accent rather than an apostrophe
                // for the elided article in Catalan and English. The character is part of the
                // literal and should be preserved when editing.
                case COMENTARIOS_EMPLEADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Comentaris de l´empleat";
                        case "English":
                            return "Employee´s comments";
                        default:
                            return "Comentarios del empleado";
                    }
                case EMPLEADOS_UO_SELECCIONADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Empleats de l´unitat organitzativa seleccionada:";
                        case "English":
                            return "Employees of the selected Unit:";
                        default:
                            return "Empleados de la unidad organizativa seleccionada:";
                    }
                case HISTORIAL_SALARIAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Historial salarial";
                        case "English":
                            return "Salary history";
                        default:
                            return "Historial salarial";
                    }
                case TAREAS_PLAZA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tasques de la plaça:";
                        case "English":
                            return "Vacancy tasks:";
                        default:
                            return "Tareas de la plaza:";
                    }
                case TAREAS_PUESTO_TRABAJO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tasques del lloc de treball:";
                        case "English":
                            return "Job position tasks:";
                        default:
                            return "Tareas del puesto de trabajo:";
                    }
                case HACER_ENCUESTA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Fer enquesta";
                        case "English":
                            return "Complete survey";
                        default:
                            return "Hacer encuesta";
                    }
                case SIN_PUNTUAR:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Sense puntuar";
                        case "English":
                            return "Not rated";
                        default:
                            return "Sin puntuar";
                    }
                case PASA_FASE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Passa a la ssegüent fase";
                        case "English":
                            return "Moves to the next phase";
                        default:
                            return "Pasa a la siguiente fase";
                    }
                case NO_PASA_FASE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Fase no superada";
                        case "English":
                            return "Phase unsurpassed";
                        default:
                            return "Fase no superada";
                    }
                case PREMIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Premi";
                        case "English":
                            return "Bonus";
                        default:
                            return "Premio";
                    }
                case SANCION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Sanció";
                        case "English":
                            return "Saction";
                        default:
                            return "Sanción";
                    }
                case ANUALES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Anuals";
                        case "English":
                            return "Annual";
                        default:
                            return "Anuales";
                    }
                case MENSUALES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Mensuals";
                        case "English":
                            return "Monthly";
                        default:
                            return "Mensuales";
                    }
                case ANYOS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Anys";
                        case "English":
                            return "Years";
                        default:
                            return "Años";
                    }
                case MESES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Mesos";
                        case "English":
                            return "Months";
                        default:
                            return "Meses";
                    }
                // The leading ' - ' is in every language, so the caller appends this text to a
                // date or shift label instead of placing it alone.
                case MANYANA:
                    switch (pLanguage) {
                        case "Catalan":
                            return " - Matí";
                        case "English":
                            return " - Morning";
                        default:
                            return " - Mañana";
                    }
                case TARDE:
                    switch (pLanguage) {
                        case "Catalan":
                            return " - Tarda";
                        case "English":
                            return " - Afternoon";
                        default:
                            return " - Tarde";
                    }
                case NOCHE:
                    switch (pLanguage) {
                        case "Catalan":
                            return " - Nit";
                        case "English":
                            return " - Night";
                        default:
                            return " - Noche";
                    }
                // Three adjacent verdicts, from 1610 to 1612. The third one repeats the first word
                // of the first and adds a qualifier in all three languages.
                case APTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Apte";
                        case "English":
                            return "Suitable";
                        default:
                            return "Apto";
                    }
                case NO_APTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No Apte";
                        case "English":
                            return "Unsuitable";
                        default:
                            return "No Apto";
                    }
                case APTO_CON_LIMITACIONES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Apte amb limitacions";
                        case "English":
                            return "Suitable with limitations";
                        default:
                            return "Apto con limitaciones";
                    }
                case SELECCION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Selecció";
                        case "English":
                            return "Selection";
                        default:
                            return "Selección";
                    }
                case EVALUACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Avaluació";
                        case "English":
                            return "Evaluation";
                        default:
                            return "Evaluación";
                    }
                case NACIONAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Nacional";
                        case "English":
                            return "National";
                        default:
                            return "Nacional";
                    }
                case TRANSFRONTERIZA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Transfronterera";
                        case "English":
                            return "Transboundary";
                        default:
                            return "Transfronteriza";
                    }
                // The four RIESGOS_ captions name levels of scope, from the whole company down to
                // a single job position. RIESGOS_CENTRO in English uses a different word from the
                // generic CENTRO caption, which reads 'School'.
                case RIESGOS_EMPRESA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Empresa";
                        case "English":
                            return "Company";
                        default:
                            return "Empresa";
                    }
                case RIESGOS_CENTRO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Centre";
                        case "English":
                            return "Center";
                        default:
                            return "Centro";
                    }
                case RIESGOS_ZONA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Zona";
                        case "English":
                            return "Zone";
                        default:
                            return "Zona";
                    }
                case RIESGOS_PUESTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Lloc";
                        case "English":
                            return "Job";
                        default:
                            return "Puesto";
                    }
                // The contract-type texts are plain nouns with no trailing punctuation. EVENTUAL
                // returns the same word in all three languages.
                case INDEFINIDO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Indefinit";
                        case "English":
                            return "Indefinite";
                        default:
                            return "Indefinido";
                    }
                case EVENTUAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Eventual";
                        case "English":
                            return "Eventual";
                        default:
                            return "Eventual";
                    }
                case OBRA_SERVICIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Obra o servei";
                        case "English":
                            return "Work or service";
                        default:
                            return "Obra o servicio";
                    }
                case INTERINIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Interinitat";
                        case "English":
                            return "Interim";
                        default:
                            return "Interinidad";
                    }
                // This contract type displays the same Catalan and Spanish word as the FORMACION
                // caption. The identifier, not the displayed text, distinguishes the contract type
                // from the education heading.
                case APRENDIZ:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Formació";
                        case "English":
                            return "Apprentice";
                        default:
                            return "Formación";
                    }
                case PRACTICAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pràctiques";
                        case "English":
                            return "Practices";
                        default:
                            return "Prácticas";
                    }
                case RELEVO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Relleu";
                        case "English":
                            return "Relief";
                        default:
                            return "Relevo";
                    }
                case FIJO_DISCONTINUO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Fix discontinu";
                        case "English":
                            return "Fixed batch";
                        default:
                            return "Fijo discontinuo";
                    }
                case BECARIO_INVESTIGACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Becari Investigació";
                        case "English":
                            return "Research scholar";
                        default:
                            return "Becario Investigación";
                    }
                case BECARIO_PROGRAMA_FORMACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Becari Programa Formació";
                        case "English":
                            return "Scholar Training Program";
                        default:
                            return "Becario Programa Formación";
                    }
                // These are short adjectives with no percentage. They suit lists or filters where
                // the JORNADA_ captions, with their open brackets, would not.
                case COMPLETA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Complerta";
                        case "English":
                            return "Full-time";
                        default:
                            return "Completa";
                    }
                case REDUCIDA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Reduïda";
                        case "English":
                            return "Reduced day";
                        default:
                            return "Reducida";
                    }
                case PARCIAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Parcial";
                        case "English":
                            return "Part time";
                        default:
                            return "Parcial";
                    }
                // Travel states from 3000 to 3011. Each is returned independently, and nothing
                // here orders or validates transitions between them; the lookup only names a state
                // it is given.
                case VIAJE_PENDIENTE_ACEPTAR:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pendent d'acceptar";
                        case "English":
                            return "Pending accept";
                        default:
                            return "Pendiente de aceptar";
                    }
                case VIAJE_NO_ACEPTADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No acceptat";
                        case "English":
                            return "Not accepted";
                        default:
                            return "No aceptado";
                    }
                case VIAJE_PENDIENTE_GESTIONAR:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pendent de gestionar";
                        case "English":
                            return "Pending manage";
                        default:
                            return "Pendiente de gestionar";
                    }
                case VIAJE_GESTION_FINALIZADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Gestió finalitzada";
                        case "English":
                            return "Management completed";
                        default:
                            return "Gestión finalizada";
                    }
                case VIAJE_PENDIENTE_LIQUIDAR:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pendent de liquidar";
                        case "English":
                            return "Pending liquidation";
                        default:
                            return "Pediente de liquidar";
                    }
                case VIAJE_LIQUIDADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Liquidat";
                        case "English":
                            return "Severanced";
                        default:
                            return "Liquidado";
                    }
                case VIAJE_ANULADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Anul·lat";
                        case "English":
                            return "Canceled";
                        default:
                            return "Anulado";
                    }
                case VIAJE_NOTIFICACION_ELIMINADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Notificació eliminada";
                        case "English":
                            return "Notification deleted";
                        default:
                            return "Notificación eliminada";
                    }
                case VIAJE_NOTIFICACION_ANULADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Notificació anul·lada";
                        case "English":
                            return "Notification canceled";
                        default:
                            return "Notificación anulada";
                    }
                case VIAJE_LIQUIDACION_ANULADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Liquidació anul·lada";
                        case "English":
                            return "Severance canceled";
                        default:
                            return "Liquidación anulada";
                    }
                case VIAJE_LIQUIDACION_EN_PROCESO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Liquidació en procés";
                        case "English":
                            return "Severance in process";
                        default:
                            return "Liquidación en proceso";
                    }
                case VIAJE_INICIAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Inicial";
                        case "English":
                            return "Initial";
                        default:
                            return "Inicial";
                    }
                // The totals heading is wrapped in <strong> in every language, so it must be
                // emitted as HTML. Placed in plain text, the tags would show literally.
                case VIAJE_TOTALES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "<strong>Totals</strong>";
                        case "English":
                            return "<strong>Totals</strong>";
                        default:
                            return "<strong>Totales</strong>";
                    }
                // General state names, stated in the feminine form for feminine nouns. The
                // masculine counterparts follow a few cases below under their own identifiers.
                case ESTADO_ABIERTA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Oberta";
                        case "English":
                            return "Open";
                        default:
                            return "Abierta";
                    }
                case ESTADO_ACEPTADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Acceptada";
                        case "English":
                            return "Accepted";
                        default:
                            return "Aceptada";
                    }
                case ESTADO_RECHAZADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Rebutjada";
                        case "English":
                            return "Rejected";
                        default:
                            return "Rechazada";
                    }
                case ESTADO_CERRADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tancada";
                        case "English":
                            return "Closed";
                        default:
                            return "Cerrada";
                    }
                // These masculine-form states pair with the feminine ones above. CERRADO and
                // CERRADA, and CANCELADO and CANCELADA, give identical English words but differ in
                // Catalan and Spanish.
                case ESTADO_CERRADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tancat";
                        case "English":
                            return "Closed";
                        default:
                            return "Cerrado";
                    }
                case ESTADO_CANCELADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Cancel·lat";
                        case "English":
                            return "Cancelled";
                        default:
                            return "Cancelado";
                    }
                case ESTADO_CANCELADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Cancel·lada";
                        case "English":
                            return "Cancelled";
                        default:
                            return "Cancelada";
                    }
                case ESTADO_PENDIENTE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pendent";
                        case "English":
                            return "Pending";
                        default:
                            return "Pendiente";
                    }
                case ESTADO_INICIADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Iniciat";
                        case "English":
                            return "Initiated";
                        default:
                            return "Iniciado";
                    }
                case ESTADO_INICIADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Iniciada";
                        case "English":
                            return "Initiated";
                        default:
                            return "Iniciada";
                    }
                // ESTADO_ANULADA returns the same English word, 'Cancelled', as the two
                // cancellation states above. Only the Catalan and Spanish texts separate annulled
                // from cancelled.
                case ESTADO_ANULADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Anul·lada";
                        case "English":
                            return "Cancelled";
                        default:
                            return "Anulada";
                    }
                case ESTADO_NO_APLICA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No aplica";
                        case "English":
                            return "Not applicable";
                        default:
                            return "No aplica";
                    }
                // 5100 to 5102 classify a relationship as usual, occasional or hierarchical. The
                // English texts do not follow the literal Spanish adjectives.
                case ESTADO_HABITUAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Habitual";
                        case "English":
                            return "Common";
                        default:
                            return "Habitual";
                    }
                case ESTADO_OCASIONAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Ocasional";
                        case "English":
                            return "Occasional";
                        default:
                            return "Ocasional";
                    }
                case ESTADO_JERARQUICO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Jeràrquica";
                        case "English":
                            return "Hierarchy";
                        default:
                            return "Jerárquica";
                    }
                // 5200 to 5202 name the appraisal model: mixed, objective-based or
                // competency-based. The phase and process states that follow share the same 52xx
                // block.
                case ESTADO_MIXTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Mixte";
                        case "English":
                            return "Blend";
                        default:
                            return "Mixto";
                    }
                case ESTADO_OBJETIVOS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Per objectius";
                        case "English":
                            return "Compliance oriented";
                        default:
                            return "Por objetivos";
                    }
                case ESTADO_COMPETENCIAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Per competències";
                        case "English":
                            return "Competency oriented";
                        default:
                            return "Por competencias";
                    }
                case ESTADO_FASE_PENDIENTE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Fase pendent";
                        case "English":
                            return "Pending phase";
                        default:
                            return "Fase pendiente";
                    }
                case ESTADO_FASE_EVALUADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Fase avaluada";
                        case "English":
                            return "Phase appraised";
                        default:
                            return "Fase evaluada";
                    }
                case ESTADO_FASE_CANCELADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Fase cancelada";
                        case "English":
                            return "Phase cancelled";
                        default:
                            return "Fase cancelada";
                    }
                case ESTADO_PROCESO_FINALIZADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Procés finalitzat";
                        case "English":
                            return "Process completed";
                        default:
                            return "Proceso finalizado";
                    }
                case ESTADO_PROCESO_CANCELADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Procés cancel·lat";
                        case "English":
                            return "Process cancelled";
                        default:
                            return "Proceso cancelado";
                    }
                case ESTADO_PROCESO_CERRADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Procés tancat";
                        case "English":
                            return "Process closed";
                        default:
                            return "Proceso cerrado";
                    }
                // The closed-file state has its own hundred, 5300, apart from the 52xx process
                // states, so it can gain neighbours without renumbering that block.
                case ESTADO_EXPEDIENTE_CERRADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Expedient tancat";
                        case "English":
                            return "Closed file";
                        default:
                            return "Expediente cerrado";
                    }
                // The first change kind is the hire itself. Every later one in the block names a
                // change to an existing employment record; the texts follow a 'Change of ...'
                // pattern in every language.
                case CAMBIO_ALTA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Alta";
                        case "English":
                            return "Start";
                        default:
                            return "Alta";
                    }
                case CAMBIO_CENTRO_TRABAJO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de centre de treball";
                        case "English":
                            return "Change of office";
                        default:
                            return "Cambio de centro de trabajo";
                    }
                case CAMBIO_CATEGORIA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de categoria";
                        case "English":
                            return "Change of category";
                        default:
                            return "Cambio de categoría";
                    }
                case CAMBIO_CONTRATO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de contracte";
                        case "English":
                            return "Change of labor contract";
                        default:
                            return "Cambio de contrato";
                    }
                case CAMBIO_BONIFICACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de bonificació";
                        case "English":
                            return "Change of tax refund";
                        default:
                            return "Cambio de bonificación";
                    }
                case CAMBIO_OCUPACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de ocupació d'AT/EP";
                        case "English":
                            return "Change of OA/OII";
                        default:
                            return "Cambio de ocupación de AT/EP";
                    }
                case CAMBIO_GRUPO_COTIZACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de grup de cotització";
                        case "English":
                            return "Change of contribution group";
                        default:
                            return "Cambio de grupo de cotización";
                    }
                case CAMBIO_JORNADA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de jornada laboral";
                        case "English":
                            return "Change in workday";
                        default:
                            return "Cambio de jornada laboral";
                    }
                case CAMBIO_INICIO_INACTIVIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Inici d'inactivitat";
                        case "English":
                            return "Start of inactivity period";
                        default:
                            return "Inicio de inactividad";
                    }
                case CAMBIO_INICIO_ACTIVIDAD:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Inici d'activitat";
                        case "English":
                            return "Start of labor activity";
                        default:
                            return "Inicio de actividad";
                    }
                case CAMBIO_CONVENIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de conveni";
                        case "English":
                            return "Change of collective agreement";
                        default:
                            return "Cambio de convenio";
                    }
                case CAMBIO_IT:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi d'IT";
                        case "English":
                            return "Change of temporary disability";
                        default:
                            return "Cambio de IT";
                    }
                case CAMBIO_GRUPO_PROFESIONAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de grup professional";
                        case "English":
                            return "Change of professional group";
                        default:
                            return "Cambio de grupo profesional";
                    }
                case CAMBIO_REGULACION_EMPLEO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de regulació d'ocupació";
                        case "English":
                            return "Change of employment regulation";
                        default:
                            return "Cambio de regulación de empleo";
                    }
                case CAMBIO_SALARIO_FIJO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de salari fix";
                        case "English":
                            return "Change of fixed salary";
                        default:
                            return "Cambio de salario fijo";
                    }
                case CAMBIO_EXTRANJERO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi exempció treballador estranger";
                        case "English":
                            return "Change of exemption foreign employees";
                        default:
                            return "Cambio exención trabajador extranjero";
                    }
                case CAMBIO_NIVEL_SALARIAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de nivell salarial";
                        case "English":
                            return "Change of salary level";
                        default:
                            return "Cambio de nivel salarial";
                    }
                // The three free-field changes differ only in their trailing digit, which is part
                // of each literal. A fourth would need a new constant and a new case.
                case CAMBIO_CAMPO_LIBRE_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi camp lliure històric 1";
                        case "English":
                            return "Change of available field historical 1";
                        default:
                            return "Cambio campo libre histórico 1";
                    }
                case CAMBIO_CAMPO_LIBRE_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi camp lliure històric 2";
                        case "English":
                            return "Change of available field historical 2";
                        default:
                            return "Cambio campo libre histórico 2";
                    }
                case CAMBIO_CAMPO_LIBRE_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi camp lliure històric 3";
                        case "English":
                            return "Change of available field historical 3";
                        default:
                            return "Cambio campo libre histórico 3";
                    }
                case CAMBIO_DEPARTAMENTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de departament";
                        case "English":
                            return "Change of department";
                        default:
                            return "Cambio de departamento";
                    }
                case CAMBIO_UNIDAD_ORGANIZATIVA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de unitat organitzativa";
                        case "English":
                            return "Change of Unit";
                        default:
                            return "Cambio de unidad organizativa";
                    }
                case CAMBIO_AREA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi d'àrea";
                        case "English":
                            return "Change of area";
                        default:
                            return "Cambio de área";
                    }
                case CAMBIO_PUESTO_TRABAJO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de lloc de treball";
                        case "English":
                            return "Change of job position";
                        default:
                            return "Cambio de puesto de trabajo";
                    }
                case CAMBIO_PLAZA:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de plaça";
                        case "English":
                            return "Change of open position";
                        default:
                            return "Cambio de plaza";
                    }
                // The two additional job-position changes end the 4000 block at 4026. A further
                // change kind added after them takes 4027.
                case CAMBIO_PUESTO_ADICIONL_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de lloc de treball addicional 1";
                        case "English":
                            return "Change of additional job position 1";
                        default:
                            return "Cambio de puesto de trabajo adicional 1";
                    }
                case CAMBIO_PUESTO_ADICIONL_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Canvi de lloc de treball addicional 2";
                        case "English":
                            return "Change of additional job position 2";
                        default:
                            return "Cambio de puesto de trabajo adicional 2";
                    }
                // This subject has no placeholder, so it is answered here. The four subjects that
                // embed a name are answered by the three-argument overload.
                case MSG_SUBJECT_5:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Nova contrasenya del Portal Web de Treballadors";
                        case "English":
                            return "New password for the Employee Portal";
                        default:
                            return "Nueva contraseña del Portal Web de Trabajadores";
                    }
                // The next three success notices are complete sentences ending in a period, so
                // they can be shown as they are, with no value appended.
                case MSG_BENEFICIOS_SOCIALES_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Beneficis socials actualitzats.";
                        case "English":
                            return "Updated social benefits.";
                        default:
                            return "Beneficios sociales actualizados.";
                    }
                case MSG_CONFIGURACION_USUARIO_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Configuració actualitzada correctament.";
                        case "English":
                            return "Settings have been correctly updated.";
                        default:
                            return "Configuración actualizada correctamente.";
                    }
                case MSG_CONFIGURACION_USUARIO_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Configuració restablerta correctament.";
                        case "English":
                            return "Settings have been correctly restored.";
                        default:
                            return "Configuración restablecida correctamente.";
                    }
                // These texts are yes/no confirmation questions. The Spanish default opens with
                // the inverted question mark, which belongs in the literal.
                case MSG_EVALUACION_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Esteu segur que voleu eliminar el comentari seleccionat?";
                        case "English":
                            return "Do you really want to remove this comment?";
                        default:
                            return "¿Desea realmente eliminar el comentario seleccionado?";
                    }
                case MSG_EVALUADOR_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Esteu segur que voleu finalitzar el procés d'avaluació d'aquest empleat?";
                        case "English":
                            return "Do you really want to complete the appraisal process of this employee?";
                        default:
                            return "¿Desea realmente finalizar el proceso de evaluación de este empleado?";
                    }
                case MSG_EVALUADOR_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Esteu segur que voleu tornar a obrir el procés d'avaluació d'aquest empleat?";
                        case "English":
                            return "Do you really want to reopen the appraisal process of this employee?";
                        default:
                            return "¿Desea realmente volver a abrir el proceso de evaluación de este empleado?";
                    }
                case MSG_EVALUADOR_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Esteu segur que voleu cancel·lar el procés d'avaluació d'aquest empleat?";
                        case "English":
                            return "Do you really want to cancel the appraisal process of this employee?";
                        default:
                            return "¿Desea realmente cancelar el proceso de evaluación de este empleado?";
                    }
                case MSG_EVALUADOR_4:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Esteu segur que voleu eliminar l´incident seleccionat?";
                        case "English":
                            return "Do you really want to remove the selected incident?";
                        default:
                            return "¿Desea realmente eliminar el incidente seleccionado?";
                    }
                // This text states why finishing is refused: self-assessment is mandatory and some
                // employees have not done it. It is a statement to show, not a question.
                case MSG_EVALUADOR_5:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No es permet finalitzar pel fet que l´autoavaluació és obligatòria i hi ha empleats que encara no s´han autoavaluat.";
                        case "English":
                            return "The process cannot be completed due to the self-assessment is compulsory and some employees haven´t finished it yet.";
                        default:
                            return "No se permite finalizar debido a que la autoevaluación es obligatoria y existen empleados que todavía no se han autoevaluado.";
                    }
                // This returns exactly the same three texts as MSG_EVALUADOR_4. The two are
                // separate identifiers, so editing one leaves the other unchanged.
                case MSG_INCIDENTES_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Esteu segur que voleu eliminar l´incident seleccionat?";
                        case "English":
                            return "Do you really want to remove the selected incident?";
                        default:
                            return "¿Desea realmente eliminar el incidente seleccionado?";
                    }
                // This explains that a single-day choice requires equal from and to dates. The
                // text is static, so the date check itself happens wherever this message is shown.
                case MSG_ABSENTISMO_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Només per un dia (dates des-fins iguals)";
                        case "English":
                            return "Only for one day (date from-date to are the same)";
                        default:
                            return "Solamente para un día (fechas desde-hasta iguales)";
                    }
                // MSG_PASSWORD_7, MSG_PASSWORD_9 and MSG_PASSWORD_10 are full sentences with no
                // value to insert. That is why they are answered here while the other
                // MSG_PASSWORD_ identifiers go to the three-argument overload.
                case MSG_PASSWORD_7:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Contrasenya canviada correctament.";
                        case "English":
                            return "Password changed successfully.";
                        default:
                            return "Contraseña cambiada con éxito.";
                    }
                case MSG_PASSWORD_9:
                    switch (pLanguage) {
                        case "Catalan":
                            return "El valor informat en el Captcha és incorrecte.";
                        case "English":
                            return "Informed value in the Captcha is wrong.";
                        default:
                            return "El valor informado en el Captcha es incorrecto.";
                    }
                case MSG_PASSWORD_10:
                    switch (pLanguage) {
                        case "Catalan":
                            return "La seva solicitud de contacte ha estat processada correctament.";
                        case "English":
                            return "Your request has been successfully processed.";
                        default:
                            return "Su solicitud de contacto ha sido procesada correctamente.";
                    }
                // Reply-screen messages: access denied, thanks, nothing answered, and a
                // processing-error lead-in. The last one ends in a colon so the error detail can
                // follow.
                case MSG_RESPUESTA_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No té permís per accedir a aquesta pàgina";
                        case "English":
                            return "You are not allowed to view this page";
                        default:
                            return "No tiene permiso para acceder a esta página";
                    }
                case MSG_RESPUESTA_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Moltes gràcies per contestar a l´enquesta";
                        case "English":
                            return "Thank you very much for answering  the survey";
                        default:
                            return "Muchas gracias por contestar a la encuesta";
                    }
                case MSG_RESPUESTA_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No s'ha contestat cap pregunta de l´enquesta. Per favor torni a intentar-ho";
                        case "English":
                            return "Any question from the survey is answered. Please try again";
                        default:
                            return "No se ha contestado ninguna pregunta de la encuesta. Por favor vuelva a intentarlo";
                    }
                // This returns the same texts as ERROR_RESPUESTA_1 further down. They are distinct
                // identifiers, so a change to one does not reach the other.
                case MSG_RESPUESTA_4:
                    switch (pLanguage) {
                        case "Catalan":
                            return "La seva sol·licitud no s´ha pogut processar degut al següent error:";
                        case "English":
                            return "Your request couldn´t have been processed due to the error:";
                        default:
                            return "Su solicitud no se ha podido procesar debido al siguiente error:";
                    }
                case MSG_SOLICITUDES_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Desitja realment anul·lar la notificació seleccionada?";
                        case "English":
                            return "Do you really want to cancel the selected notification?";
                        default:
                            return "¿Desea realmente anular la notificación seleccionada?";
                    }
                // The trailing space in every language leaves room for the caller to append the
                // missing notification reason after the sentence.
                case ERROR_NOTIFICACION_INEXISTENTE:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No existeix el motiu de notificació ";
                        case "English":
                            return "This kind of notification is not available ";
                        default:
                            return "No existe el motivo de notificación ";
                    }
                case ERROR_CONFIGURACION_USUARIO_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Errors detectats, configuració no actualitzada.";
                        case "English":
                            return "Errors detected, settings unable to be updated.";
                        default:
                            return "Errores detectados, configuración no actualizada.";
                    }
                case ERROR_CONFIGURACION_USUARIO_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Errors detectats, configuració no restablerta.";
                        case "English":
                            return "Errors detected, settings unable to be restored.";
                        default:
                            return "Errores detectados, configuración no restablecida.";
                    }
                case ERROR_FILTROS_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "El filtre conté caràcteres no vàlids.";
                        case "English":
                            return "The filter contains invalid characters.";
                        default:
                            return "El filtro contiene carácteres no válidos.";
                    }
                case ERROR_MANAGER_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Aquest manager no té dades laborals a l´empresa.";
                        case "English":
                            return "This manager does not have any employment data in this company.";
                        default:
                            return "Este manager no tiene datos laborales en su empresa.";
                    }
                // The three password-change errors cover three checks: the current password is
                // wrong, the new password equals the current one, and the confirmation differs
                // from the new password. Each check has its own message.
                case ERROR_PASSWORD_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "La contrasenya informada no es correspon amb la seva contrasenya actual.";
                        case "English":
                            return "Informed password does not match your current password.";
                        default:
                            return "La contraseña informada no se corresponde con su contraseña actual.";
                    }
                case ERROR_PASSWORD_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "La nova contrasenya no pot ser igual a la contrasenya actual.";
                        case "English":
                            return "The new password can not be the same as the current password.";
                        default:
                            return "La nueva contraseña no puede ser igual a la contraseña actual.";
                    }
                case ERROR_PASSWORD_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return "La contrasenya de confirmació ha de ser igual a la nova contrasenya.";
                        case "English":
                            return "The confirmation password must match the new password.";
                        default:
                            return "La contraseña de confirmación debe ser igual a la nueva contraseña.";
                    }
                case ERROR_RESPUESTA_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "La seva sol·licitud no s´ha pogut processar degut al següent error:";
                        case "English":
                            return "Your request couldn´t have been processed due to the error:";
                        default:
                            return "Su solicitud no se ha podido procesar debido al siguiente error:";
                    }
                // These two errors belong to the password-reset flow, whose prompts and longer
                // messages come as arrays from getTextoResetPwdIdioma.
                case ERROR_RESETPWD_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pregunta desconeguda.";
                        case "English":
                            return "Ask unknown.";
                        default:
                            return "Pregunta desconocida.";
                    }
                case ERROR_RESETPWD_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "No s'ha trobat el remitent per a l'enviament de mails de nova contrasenya";
                        case "English":
                            return "Not found the sender for emailing new password";
                        default:
                            return "No se ha encontrado el remitente para el envío de mails de nueva contraseña";
                    }
                // ERRORES is served here as a single heading word, although its value lies among
                // the array identifiers that getTextoResetPwdIdioma handles.
                case ERRORES:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Errors";
                        case "English":
                            return "Errors";
                        default:
                            return "Errores";
                    }
                // INFORMACION has the same three texts here as in the three-argument overload, so
                // either method gives the same heading.
                case INFORMACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Informació";
                        case "English":
                            return "Information";
                        default:
                            return "Información";
                    }
                // Unknown identifiers give an empty string rather than null or an exception. This
                // includes identifiers declared above whose case lives only in another overload; a
                // missing text then shows as blank.
                default:
                    return "";
            }
        }
        catch (Exception e) {
            // Any exception is rethrown to the caller. Unlike the other two lookups, this one does
            // not first hand it to Utilidades.grabarLogErrores.
            throw e;
        }
    }
    #endregion


    #region Textos con parametros

    /// <summary>
    /// Text lookup with one value spliced in by string concatenation. A null parametro is treated
    /// as empty by C# concatenation. For example, PASSWORD_N_DIAS with "5" gives "Faltan 5 días
    /// para que la contraseña caduque.", and with null gives "Faltan  días …" with a double space.
    /// Identifiers without a case here return the empty string.
    /// </summary>
    public static string getTextoIdioma(int texto, string parametro, string pLanguage) {
        try {
            switch (texto) {
                // The count goes between fixed words in each language. The caller formats the
                // number, since parametro is a string, and this text is only correct in the
                // plural, so one day should use PASSWORD_1_DIA instead.
                case PASSWORD_N_DIAS:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Falten " + parametro + " dies perquè la contrasenya caduqui.";
                        case "English":
                            return "Your password is expiring in " + parametro + " days.";
                        default:
                            return "Faltan " + parametro + " días para que la contraseña caduque.";
                    }
                // The clip image's title holds HTML, a <strong> around parametro, inside a
                // single-quoted attribute. A document name containing an apostrophe would end the
                // attribute early, so the value has to be free of single quotes.
                case DESCARGAR_DOCUMENTO:
                    switch (pLanguage) {
                        case "Catalan":
                            return "<img src='../images/clip.gif' class='imgtip' title='Per a més informació descarregueu aquest document: <strong>" + parametro + "</strong>' />";
                        case "English":
                            return "<img src='../images/clip.gif' class='imgtip' title='For more information download this document: <strong>" + parametro + "</strong>' />";
                        default:
                            return "<img src='../images/clip.gif' class='imgtip' title='Para más información descargue este documento: <strong>" + parametro + "</strong>' />";
                    }
                // The English subject puts parametro after 'Manager's'. The Catalan and Spanish
                // subjects put it after 'manager', so the value reads as the manager's name in
                // each.
                case MSG_SUBJECT_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Portal de l´empleat: Resposta del manager " + parametro + " a la seva sol·licitud";
                        case "English":
                            return "Web Portal: Manager's " + parametro + " answer to your request";
                        default:
                            return "Portal del empleado: Respuesta del manager " + parametro + " a su solicitud";
                    }
                // MSG_SUBJECT_2 and MSG_SUBJECT_3 return identical texts in all languages but
                // remain separate identifiers, so either can be reworded alone.
                case MSG_SUBJECT_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Portal de l´empleat: Notificació a validar de " + parametro;
                        case "English":
                            return "Employee Portal: Notification to validate of " + parametro;
                        default:
                            return "Portal del empleado: Notificación a validar de " + parametro;
                    }
                case MSG_SUBJECT_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Portal de l´empleat: Notificació a validar de " + parametro;
                        case "English":
                            return "Employee Portal: Notification to validate of " + parametro;
                        default:
                            return "Portal del empleado: Notificación a validar de " + parametro;
                    }
                // The travel-request subject appends parametro at the very end, so the caller
                // supplies the requester's name with no trailing punctuation expected.
                case MSG_SUBJECT_4:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Portal de l´empleat: Nova sol·licitud de viatge de " + parametro;
                        case "English":
                            return "Web Portal: New request for a journey of " + parametro;
                        default:
                            return "Portal del empleado: Nueva solicitud de viaje de " + parametro;
                    }
                // First of a three-part chain. This text ends with an open <b> followed by
                // parametro. MSG_BODY_2 then starts with its own parametro and '</b>', and ends
                // with another open <b> that MSG_BODY_3 closes. For values X, Y and Z the joined
                // Spanish text is 'Su solicitud de fecha: <b>XY</b> ha sido actualizada … estado
                // <b>Z</b>.' The second parameter continues the bold span opened here.
                case MSG_BODY_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "La seva sol·licitud amb data: <b>" + parametro;
                        case "English":
                            return "Your request date: <b>" + parametro;
                        default:
                            return "Su solicitud de fecha: <b>" + parametro;
                    }
                // Middle of the chain: parametro is placed before the '</b>' that closes
                // MSG_BODY_1's bold span, and the text ends by opening a new <b> for the state
                // name. Used without MSG_BODY_1 before it, the closing tag would have no opener.
                case MSG_BODY_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return parametro + "</b> ha estat actualitzada i en aquest moment es troba en estat <b>";
                        case "English":
                            return parametro + "</b> has been updated and now is in a state <b>";
                        default:
                            return parametro + "</b> ha sido actualizada y en este momento se encuentra en estado <b>";
                    }
                // Ends the chain by closing the bold state name, then adds a fixed paragraph and a
                // <br/>. The parametro here is the state text that the previous fragment left
                // inside an open <b>.
                case MSG_BODY_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return parametro + "</b>.<br/>El procés d'actualització de la sol·licitud serà definitiu durant les pròximas hores.<br/>";
                        case "English":
                            return parametro + "</b>.<br/>The update process of the application shall be final during the next hours.<br/>";
                        default:
                            return parametro + "</b>.<br/>El proceso de actualización de la solicitud será definitivo durante las próximas horas.<br/>";
                    }
                // A self-contained fragment: its <b> around parametro, the notification reason, is
                // opened and closed here. It ends in two line breaks so the next fragment starts
                // on a new block.
                case MSG_BODY_4:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Tingui en compte que mentres tant es poden producir canvis en el registre de la seva sol·licitud<br/><br/>Motiu de la notificació: <b>" + parametro + "</b><br/><br/>";
                        case "English":
                            return "Note that while it can make changes in the registry of your request<br/><br/>Reason for notification: <b>" + parametro + "</b><br/><br/>";
                        default:
                            return "Tenga en cuenta que mientras tanto se pueden producir cambios en el registro de su solicitud<br/><br/>Motivo de la notificación: <b>" + parametro + "</b><br/><br/>";
                    }
                // The comments block is complete in itself, with a bold heading, parametro, and
                // two line breaks. An empty or null parametro still yields the heading.
                case MSG_BODY_5:
                    switch (pLanguage) {
                        case "Catalan":
                            return "<b>Comentaris:</b> <br/>" + parametro + "<br/><br/>";
                        case "English":
                            return "<b>Comments:</b> <br/>" + parametro + "<br/><br/>";
                        default:
                            return "<b>Comentarios:</b> <br/>" + parametro + "<br/><br/>";
                    }
                // Opens an anchor with parametro as its href but leaves the element open. The text
                // that follows has to supply the link text and the closing </a>. The href is
                // single-quoted, so a URL containing an apostrophe would end the attribute.
                case MSG_BODY_6:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Accés al portal: <a href='" + parametro + "'>";
                        case "English":
                            return "Access to the portal: <a href='" + parametro + "'>";
                        default:
                            return "Acceso al portal: <a href='" + parametro + "'>";
                    }
                // parametro is appended as the reply address at the end of the sentence, with no
                // trailing period or markup.
                case MSG_BODY_7:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pot contestar al remitent d'aquest missatge fent servir l'adreça d'e-mail " + parametro;
                        case "English":
                            return "You can reply to the sender of this message using the e-mail address " + parametro;
                        default:
                            return "Puede responder al remitente de este mensaje utilizando la dirección de e-mail " + parametro;
                    }
                // First fragment of the manager notice, with the same open-<b> pattern as
                // MSG_BODY_1. MSG_BODY_11 continues the bold date and opens the state, and
                // MSG_BODY_12 closes it.
                case MSG_BODY_10:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Hi ha una nova sol·licitud amb data: <b>" + parametro;
                        case "English":
                            return "There is a new request with the date: <b>" + parametro;
                        default:
                            return "Hay una nueva solicitud con fecha: <b>" + parametro;
                    }
                // Continues the bold span from MSG_BODY_10 with parametro, closes it, and opens a
                // new <b> for the state that MSG_BODY_12 supplies and closes.
                case MSG_BODY_11:
                    switch (pLanguage) {
                        case "Catalan":
                            return parametro + "</b> que es troba en estat <b>";
                        case "English":
                            return parametro + "</b> who is in state <b>";
                        default:
                            return parametro + "</b> que se encuentra en estado <b>";
                    }
                // Closes the state's bold span and adds the manager's instruction and two line
                // breaks. The closing '</b>' relies on MSG_BODY_11 having opened it.
                case MSG_BODY_12:
                    switch (pLanguage) {
                        case "Catalan":
                            return parametro + "</b>.<br />Com a manager s'ha de fer càrrec de la gestió de la sol·licitud.<br /><br />";
                        case "English":
                            return parametro + "</b>.<br />As a manager should take over the management of the request.<br /><br />";
                        default:
                            return parametro + "</b>.<br />Como manager debe hacerse cargo de la gestión de la solicitud.<br /><br />";
                    }
                // Ends with ' (' after parametro while the <b> is still open. The following text
                // has to supply the bracketed detail, the ')' and the '</b>'.
                case MSG_BODY_13:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Empleat demandant: <b>" + parametro + " (";
                        case "English":
                            return "Employee applicant: <b>" + parametro + " (";
                        default:
                            return "Empleado demandante: <b>" + parametro + " (";
                    }
                // A self-contained fragment for the notification reason. The Catalan text uses
                // '<br/>' twice while the others mix '<br />' and '<br/>'; both forms render the
                // same line breaks.
                case MSG_BODY_14:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Motiu de la notificació: <b>" + parametro + "</b><br/><br/>";
                        case "English":
                            return "Reason for the notification: <b>" + parametro + "</b><br /><br/>";
                        default:
                            return "Motivo de la notificación: <b>" + parametro + "</b><br /><br/>";
                    }
                // Same open-anchor pattern as MSG_BODY_6: the href is parametro, and the caller
                // completes the element with link text and '</a>'.
                case MSG_BODY_15:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Accés al portal: <a href='" + parametro + "'>";
                        case "English":
                            return "Portal access: <a href='" + parametro + "'>";
                        default:
                            return "Acceso al portal: <a href='" + parametro + "'>";
                    }
                case MSG_BODY_16:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pot contestar al remitent d'aquest missatge fent servir l'adreça d'e-mail " + parametro;
                        case "English":
                            return "You can reply to the sender of this message using the e-mail address " + parametro;
                        default:
                            return "Puede responder al remitente de este mensaje utilizando la dirección de e-mail " + parametro;
                    }
                // The human-resources notice repeats the manager notice's structure and texts for
                // its first two fragments. Only MSG_BODY_22 words the role differently, so
                // MSG_BODY_20, MSG_BODY_21 and MSG_BODY_22 must still be joined in that order.
                case MSG_BODY_20:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Hi ha una nova sol·licitud amb data: <b>" + parametro;
                        case "English":
                            return "There is a new request with the date: <b>" + parametro;
                        default:
                            return "Hay una nueva solicitud con fecha: <b>" + parametro;
                    }
                case MSG_BODY_21:
                    switch (pLanguage) {
                        case "Catalan":
                            return parametro + "</b> que es troba en estat <b>";
                        case "English":
                            return parametro + "</b> who is in state <b>";
                        default:
                            return parametro + "</b> que se encuentra en estado <b>";
                    }
                // Closes the state span opened by MSG_BODY_21 and addresses the reader as the
                // human-resources manager.
                case MSG_BODY_22:
                    switch (pLanguage) {
                        case "Catalan":
                            return parametro + "</b>.<br/>Com a manager de RRHH s'ha de fer càrrec de la gestió de la sol·licitud.<br/><br/>";
                        case "English":
                            return parametro + "</b>.<br/>As a RRHH manager should take over the management of the request.<br/><br/>";
                        default:
                            return parametro + "</b>.<br/>Como manager de RRHH debe hacerse cargo de la gestión de la solicitud.<br/><br/>";
                    }
                // MSG_BODY_23 to MSG_BODY_25 repeat the manager notice's applicant, reason and
                // reply-address fragments word for word. They keep their own identifiers so the
                // human-resources mail can be reworded separately.
                case MSG_BODY_23:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Empleat demandant: <b>" + parametro + " (";
                        case "English":
                            return "Employee applicant: <b>" + parametro + " (";
                        default:
                            return "Empleado demandante: <b>" + parametro + " (";
                    }
                case MSG_BODY_24:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Motiu de la notificació: <b>" + parametro + "</b><br/><br/>";
                        case "English":
                            return "Reason for the notification: <b>" + parametro + "</b><br /><br/>";
                        default:
                            return "Motivo de la notificación: <b>" + parametro + "</b><br/><br/>";
                    }
                case MSG_BODY_25:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pot contestar al remitent d'aquest missatge fent servir l'adreça d'e-mail " + parametro;
                        case "English":
                            return "You can reply to the sender of this message using the e-mail address " + parametro;
                        default:
                            return "Puede responder al remitente de este mensaje utilizando la dirección de e-mail " + parametro;
                    }
                // First fragment of the travel notice: an open <b> followed by the departure value
                // in parametro. Unlike the request chains, the next fragment begins with the
                // closing tag rather than with a parameter.
                case MSG_BODY_30:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Hi ha una nova sol·licitud de viatge amb data de sortida: <b>" + parametro;
                        case "English":
                            return "There is a new travel request with departure date: <b>" + parametro;
                        default:
                            return "Hay una nueva solicitud de viaje con fecha de salida: <b>" + parametro;
                    }
                // Begins by closing the bold span left open by MSG_BODY_30, then sets parametro,
                // the trip reason, in its own closed bold span. It ends with the travel-manager
                // instruction and two line breaks.
                case MSG_BODY_31:
                    switch (pLanguage) {
                        case "Catalan":
                            return "</b>.<br/>El motiu del viatge és <b>" + parametro + "</b>.<br/>Com a gestor de viatges s'ha de fer càrrec d'aquesta sol·licitud.<br/><br/>";
                        case "English":
                            return "</b>.<br/>The reason for the travel is <b>" + parametro + "</b>.<br/>As travel manager should take care of this request.<br/><br/>";
                        default:
                            return "</b>.<br/>El motivo del viage es <b>" + parametro + "</b>.<br/>Como gestor de viajes debe hacerse cargo de esta solicitud.<br/><br/>";
                    }
                // MSG_BODY_32 to MSG_BODY_34 follow the same applicant, reason and reply-address
                // pattern as the other notices. MSG_BODY_32 also leaves '<b>… (' open for the
                // caller to close.
                case MSG_BODY_32:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Empleat demandant: <b>" + parametro + " (";
                        case "English":
                            return "Employee applicant: <b>" + parametro + " (";
                        default:
                            return "Empleado demandante: <b>" + parametro + " (";
                    }
                case MSG_BODY_33:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Motiu de la notificació: <b>" + parametro + "</b><br/><br/>";
                        case "English":
                            return "Reason for the notification: <b>" + parametro + "</b><br /><br/>";
                        default:
                            return "Motivo de la notificación: <b>" + parametro + "</b><br/><br/>";
                    }
                case MSG_BODY_34:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Pot contestar al remitent d'aquest missatge fent servir l'adreça d'e-mail " + parametro;
                        case "English":
                            return "You can reply to the sender of this message using the e-mail address " + parametro;
                        default:
                            return "Puede responder al remitente de este mensaje utilizando la dirección de e-mail " + parametro;
                    }
                // First half of the new-password mail. parametro, the generated password, is
                // placed in the text, and the sentence is cut after 'all' in every language.
                // MSG_BODY_36 supplies the rest of that sentence, so the two must be joined with
                // nothing between them.
                case MSG_BODY_35:
                    switch (pLanguage) {
                        case "Catalan":
                            return "S'ha generat una nova contrasenya per al Portal Web de Treballadors.<br />La nova contrasenya és: " + parametro + "<br/><br/>Quan accedeixi al portal se li demanarà de canviar aquesta contrasenya per la que desitgi. Haurà de fer aquest procés per totes ";
                        case "English":
                            return "It has generated a new password for the Employees Web Portal.<br />The new password is: " + parametro + "<br/><br/>When you enter the portal you will be prompted to change this password by which you want. You must perform this process for all ";
                        default:
                            return "Se ha generado una nueva contraseña para el Portal Web de Trabajadores.<br />La nueva contraseña es: " + parametro + "<br/><br/>Cuando acceda al portal se le pedirá cambiar esta contraseña por la que usted desee. Deberá realizar este proceso para todas ";
                    }
                // Second half of the new-password mail. It finishes the sentence begun by
                // MSG_BODY_35 and ends with "<a href='" plus parametro, so both the attribute
                // quote and the tag are left open. The caller has to add at least "'>", the link
                // text and '</a>'.
                case MSG_BODY_36:
                    switch (pLanguage) {
                        case "Catalan":
                            return "les empreses a les que pot accedir.<br/><br/>Per a qualsevol aclariment posi's en contacte amb el departament de Recursos Humans.<br/><br/>Accés al portal: <a href='" + parametro;
                        case "English":
                            return "the companies that you can access.<br/><br/>For any clarification please contact the Human Resources department.<br/><br/>Portal access: <a href='" + parametro;
                        default:
                            return "las empresas a las que pueda acceder.<br/><br/>Para cualquier aclaración póngase en contacto con el departamento de Recursos Humanos.<br/><br/>Acceso al portal: <a href='" + parametro;
                    }
                // First of a three-part password-rule sentence. The text ends with an open
                // <strong> and parametro, the minimum length. MSG_PASSWORD_2 closes it and opens
                // the next number, and MSG_PASSWORD_3 closes the last one. The English text omits
                // the Catalan and Spanish lead-in about the pattern being active.
                case MSG_PASSWORD_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Està actiu el patró de contrasenyes per aquest portal web.<br/>Ha d'utilitzar una contrasenya amb <strong>" + parametro;
                        case "English":
                            return "You must use a password with at least <strong>" + parametro;
                        default:
                            return "Está activo el patrón de contraseñas para este portal web.<br/>Debe utilizar una contraseña con <strong>" + parametro;
                    }
                // Middle fragment: closes the <strong> opened by MSG_PASSWORD_1, then opens
                // another around parametro. For values A, B and C the Spanish chain reads '… con
                // <strong>A</strong> caracteres como mínimo. La contraseña ha de tener
                // <strong>B</strong> como mínimo y <strong>C</strong> como máximo caracteres
                // alfabéticos.'
                case MSG_PASSWORD_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return "</strong> caràcters com a mínim. La contrasenya ha de tenir <strong>" + parametro;
                        case "English":
                            return "</strong> characters. The password must consist of a minimum of <strong>" + parametro;
                        default:
                            return "</strong> caracteres como mínimo. La contraseña ha de tener <strong>" + parametro;
                    }
                // Last fragment of either password-rule chain. It closes the open <strong>, sets
                // parametro, the maximum, in a closed span, and ends the sentence. The English
                // text describes the value as a letters-and-numbers combination rather than a
                // maximum.
                case MSG_PASSWORD_3:
                    switch (pLanguage) {
                        case "Catalan":
                            return "</strong> com a mínim i <strong>" + parametro + "</strong> como a màxim caràcters alfabètics.";
                        case "English":
                            return "</strong> characters long, using a combination of <strong>" + parametro + "</strong> letters and numbers.";
                        default:
                            return "</strong> como mínimo y <strong>" + parametro + "</strong> como máximo caracteres alfabéticos.";
                    }
                // Returns the same texts as MSG_PASSWORD_1. It starts a shorter two-part chain
                // that continues with MSG_PASSWORD_5, leaving out the length clause of
                // MSG_PASSWORD_2.
                case MSG_PASSWORD_4:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Està actiu el patró de contrasenyes per aquest portal web.<br/>Ha d'utilitzar una contrasenya amb <strong>" + parametro;
                        case "English":
                            return "You must use a password with at least <strong>" + parametro;
                        default:
                            return "Está activo el patrón de contraseñas para este portal web.<br/>Debe utilizar una contraseña con <strong>" + parametro;
                    }
                // Returns the same texts as MSG_PASSWORD_3 and closes the chain started by
                // MSG_PASSWORD_4. Joined, the two give a min-and-max sentence with only two
                // values.
                case MSG_PASSWORD_5:
                    switch (pLanguage) {
                        case "Catalan":
                            return "</strong> com a mínim i <strong>" + parametro + "</strong> como a màxim caràcters alfabètics.";
                        case "English":
                            return "</strong> characters long, using a combination of <strong>" + parametro + "</strong> letters and numbers.";
                        default:
                            return "</strong> como mínimo y <strong>" + parametro + "</strong> como máximo caracteres alfabéticos.";
                    }
                // A complete single sentence with parametro, the minimum length, in a closed
                // <strong>. It is for the case where only a length rule applies and needs no
                // companion fragment.
                case MSG_PASSWORD_6:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Està actiu el patró de contrasenyes per aquest portal web.<br/>Ha d'utilizar una contrasenya amb <strong>" + parametro + "</strong> caràcters com a mínim.";
                        case "English":
                            return "Is active the pattern passwords for this website.<br/>You must use a password with at least <strong>" + parametro + "</strong> characters.";
                        default:
                            return "Está activo el patrón de contraseñas para este portal web.<br/>Debe utilizar una contraseña con <strong>" + parametro + "</strong> caracteres como mínimo.";
                    }
                // parametro is the user name, placed mid-sentence. The text refers to a 'Contact'
                // link by its translated label, so that label has to match the link's wording in
                // the same language.
                case MSG_PASSWORD_8:
                    switch (pLanguage) {
                        case "Catalan":
                            return "L'usuari " + parametro + " està bloquejat. Utilitzi l'enllaç 'Contactar' per notificar-nos els seus problemes d'accés.";
                        case "English":
                            return "The user " + parametro + " is locked. Use the 'Contact' link to notify their access problems.";
                        default:
                            return "El usuario " + parametro + " está bloqueado. Utilice el enlace 'Contactar' para notificarnos sus problemas de acceso.";
                    }
                // Same texts as the two-argument lookup gives for INFORMACION. parametro is not
                // used here.
                case INFORMACION:
                    switch (pLanguage) {
                        case "Catalan":
                            return "Informació";
                        case "English":
                            return "Information";
                        default:
                            return "Información";
                    }
                // Identifiers with no case here, including every fixed text answered by the
                // two-argument method, return an empty string.
                default:
                    return "";
            }
        }
        catch (Exception e) {
            // The exception goes to Utilidades.grabarLogErrores before being rethrown, so the
            // caller still sees the failure.
            Utilidades.grabarLogErrores(e);
            throw e;
        }
    }
    #endregion


    #region Textos multiples
    /// <summary>
    /// Returns a fresh string array chosen by identifier and language, with positions that mean the
    /// same thing in every language. For each identifier all three language arrays have the same
    /// length: three entries for each of the first five identifiers and seven for MENSAJES_GENERAL.
    /// Callers index by position, so reordering entries in one language changes the meaning for
    /// that language only. Each call builds a new array, so a caller may modify the result without
    /// affecting later calls.
    /// </summary>
    public static string[] getTextoResetPwdIdioma(int texto, string pLanguage) {
        try {
            switch (texto) {
                // First-level reset questions, in the order second surname, date of birth, postal
                // code. The birth-date hint is written day first in Catalan and Spanish but month
                // first in English.
                case PREGUNTAS_NIVEL_1:
                    switch (pLanguage) {
                        case "Catalan":
                            return new string[] { "Indiqui el seu segon cognom:",
                                                  "Introdueixi la seva data de naixement (p.ex: 16/03/1985):",
                                                  "Introdueixi el seu codi postal:"};
                        case "English":
                            return new string[] { "Enter your last name:",
                                                  "Enter your date of birth (ex.: 03/16/1985):",
                                                  "Enter your postal code:"};
                        default:
                            return new string[] { "Indique su segundo apellido:",
                                                  "Introduzca su fecha de nacimiento (p.ej: 16/03/1985):",
                                                  "Introduzca su código postal:"};
                    }
                // Second-level questions, in the order last 4 bank-account digits, last 6
                // social-security affiliation digits, tax id. Index i here lines up with index i
                // of ERRORES_NO_COINCIDE: the mismatch message for the affiliation answer is at
                // index 1 in both.
                case PREGUNTAS_NIVEL_2:
                    switch (pLanguage) {
                        case "Catalan":
                            return new string[] { "Escrigui els 4 últims dígits del seu compte bancari:",
                                                  "Escrigui els últims 6 dígits del seu Nº d'Afiliació a la Seguretat Social:",
                                                  "Escrigui el seu NIF (p.ex: 12345678M)"};
                        case "English":
                            return new string[] { "Enter the last 4 digits of your bank account.", 
                                                  "Enter the last 6 digits of your Social Security Affiliation No.:",
                                                  "Enter your NIF (ex.: 12345678M)"};
                        default:
                            return new string[] { "Escriba los 4 últimos dígitos de su cuenta bancaria.", 
                                                  "Escriba los últimos 6 dígitos de su Nº de Afiliación a la Seguridad Social:",
                                                  "Escriba su NIF (p.ej: 12345678M)"};
                    }
                // Missing-data messages. Index 0 covers the bank account and index 1 the
                // affiliation number, matching the first two questions of PREGUNTAS_NIVEL_2. Index
                // 2 is a general not-enough-data message, not a tax-id message.
                case ERRORES_NO_INFORMADO:
                    switch (pLanguage) {
                        case "Catalan":
                            return new string[] { "El compte bancari no està informat. Posi's en contacte amb el departament de Recursos Humans.", 
                                                  "El Nº de Afiliació a la Seguritat Social no està informat. Posi's en contacte amb el departament de Recursos Humans.", 
                                                  "No existeixen prous dades informades al sistema per a poder realitzar la generació automàtica de contrasenya. Posi's en contacte amb el departament de Recursos Humans."};
                        case "English":
                            return new string[] { "The bank account is not reported. Contact the Human Resources department.", 
                                                  "Social Security Affiliation No. is not informed. Contact the Human Resources department.", 
                                                  "There are not enough data reported in the system to perform automatic password generation. Contact the Human Resources department."};
                        default:
                            return new string[] { "La cuenta bancaria no está informada. Póngase en contacto con el departamento de Recursos Humanos.", 
                                                  "El Nº de Afiliación a la Seguridad Social no está informado. Póngase en contacto con el departamento de Recursos Humanos.", 
                                                  "No existen bastantes datos informados en el sistema para poder realizar la generación automática de contraseña. Póngase en contacto con el departamento de Recursos Humanos."};
                    }
                // Mismatch messages in the same order as PREGUNTAS_NIVEL_2: bank digits,
                // affiliation digits, tax id. An answer to question i is reported with entry i.
                case ERRORES_NO_COINCIDE:
                    switch (pLanguage) {
                        case "Catalan":
                            return new string[] {"Els dígits del compte bancari informats no coincideixen amb els del compte guardat a la base de dades.",
                                                 "Els dígits del Nº d'Afiliació a la Seguritat Social informats no coincideixen amb els guardats a la base de dades.",
                                                 "El NIF no coincideix amb el guardat a la base de dades."};
                        case "English":
                            return new string[] {"The digits of the informed bank account do not match the saved account in the database.",
                                                 "The digits of Social Security Affiliation No. informed not match those stored in  the database.",
                                                 "The NIF does not match the one saved in  the database."};
                        default:
                            return new string[] {"Los dígitos de la cuenta bancaria informada no coinciden con los de la cuenta guardada en la base de datos.",
                                                 "Los dígitos del Nº de Afiliación a la Seguridad Social informados no coinciden con los almacenados en la base de datos.",
                                                 "El NIF no coincide con el guardado en la base de datos."};
                    }
                // User-lookup failures. Index 0 is a complete sentence. Indices 1 and 2 end in a
                // space so the caller can append the user name or tax id that was not found.
                case ERRORES_USUARIO:
                    switch (pLanguage) {
                        case "Catalan":
                            return new string[] {"No s'ha trobat cap correu electrònic on enviar la nova contrasenya. Posi's en contacte amb el departament de Recursos Humans.",
                                                 "No s'ha trobat cap Client corresponent a l'usuari ",
                                                 "No s'ha trobat cap treballador amb accés al portal amb NIF "};
                        case "English":
                            return new string[] {"Not found any e-mail where to send the new password. Contact the Human Resources department.",
                                                 "Not found any Client for this username ",
                                                 "Not found any employee wiyh access to the web with NIF "};
                        default:
                            return new string[] {"No se ha encontrado ningún correo electrónico donde enviar la nueva contraseña. Póngase en contacto con el departamento de Recursos Humanos.",
                                                 "No se ha encontrado ningún Cliente para el usuario ",
                                                 "No se ha encontrado ningún trabajador con acceso al portal con NIF "};
                    }
                // Seven general reset messages in fixed positions. Index 1 ends in a space for an
                // appended user name. Index 3 is wrapped in <strong>, and index 4 ends in two line
                // breaks, so both are HTML. Indices 5 and 6 report invalid characters and a wrong
                // answer format.
                case MENSAJES_GENERAL:
                    switch (pLanguage) {
                        case "Catalan":
                            return new string[] {"No existeix una configuració de servidor de correu, per tant no es pot enviar la nueva contrasenya.",
                                                 "No s'ha trobat cap empleat amb nom d'usuari ",
                                                 "Si sigueix es restablirà la contrasenya amb els últims 6 dígits del seu Número d'Afiliació a la Seguretat Social. Accedeixi al portal i canviï la contrasenya.",
                                                 "<strong>S'ha regenerat la contraseña correctament.</strong>",
                                                 "Hi ha hagut un error al restablir la contrasenya.<br /><br />",
                                                 "La resposta conté caràcters incorrectes",
                                                 "El format de la resposta introduïda no és correcte"};
                        case "English":
                            return new string[] {"There is no mail server settings, so you can not send the new password.",
                                                 "Not found any employee for this username ",
                                                 "If you continue, the password will be regenerated whith the last 6 didits of your NASS. Sign in and change your password.",
                                                 "<strong>It has successfully regenerated the password.</strong>",
                                                 "There was an error regenerating the password.<br /><br />",
                                                 "The answer contains incorrect characters",
                                                 "The answer format is incorrect"};
                        default:
                            return new string[] {"No existe una configuración de servidor de correo, por lo que no se puede enviar la nueva contraseña.",
                                                 "No se ha encontrado ningún empleado con el nombre de usuario ",
                                                 "Si sigue se restablecerá la contraseña con los últimos 6 dígitos de su Número de Afiliación a la Seguridad Social. Acceda al portal y cambie su contraseña.",
                                                 "<strong>Se ha regenerado con éxito la contraseña.</strong>",
                                                 "Se ha producido un error al restablecer la nueva contraseña.<br /><br />",
                                                 "La respuesta contiene caracteres incorrectos",
                                                 "El formato de la respuesta introducida no es correcto"};
                    }
                // An identifier with no case returns null rather than an empty array. Indexing the
                // result without a null check throws for such identifiers, including any
                // fixed-text identifier from the other two lookups.
                default:
                    return null;
            }
        } catch (Exception e) {
            // Like the three-argument lookup, this one hands the exception to
            // Utilidades.grabarLogErrores before rethrowing, so the caller still sees the failure.
            Utilidades.grabarLogErrores(e);
            throw e;
        }
    }
    #endregion
}
