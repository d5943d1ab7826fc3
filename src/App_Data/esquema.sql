-- Esquema del portal (versión 2009) para la empresa DEMO: solo las columnas que el código lee o escribe.
-- T-SQL que SQL Server acepta; el mismo texto crea la base SQLite del sustituto de stubs/TdsServer.
-- La versión 2015 son los mismos nombres sin acentos (ConfigComun.getQuery2015) y sin la tabla 'Actividad económica'.

CREATE TABLE [Config General Portal] (
  [DominioCliente] nvarchar(250) NOT NULL PRIMARY KEY,
  [empresaNavision] nvarchar(50) NOT NULL DEFAULT '',
  [ConectionString] nvarchar(500) NOT NULL DEFAULT '',
  [logotipo_obvanor] nvarchar(250) NOT NULL DEFAULT '',
  [logotipoportal] nvarchar(250) NOT NULL DEFAULT '',
  [cssfile] nvarchar(250) NOT NULL DEFAULT 'estilo.css',
  [favicon] nvarchar(250) NOT NULL DEFAULT 'favicon.ico',
  [Imagelogin] nvarchar(250) NOT NULL DEFAULT '',
  [cloud] nvarchar(250) NOT NULL DEFAULT '',
  [anexos] nvarchar(250) NOT NULL DEFAULT '',
  [adjuntos] nvarchar(250) NOT NULL DEFAULT '',
  [tipoAccesoFicheros] nvarchar(20) NOT NULL DEFAULT '',
  [servidorFTPAnexos] nvarchar(250) NOT NULL DEFAULT '',
  [servidorFTPAdjuntos] nvarchar(250) NOT NULL DEFAULT '',
  [ftpActivo] bit NOT NULL DEFAULT 0,
  [ftpUser] nvarchar(50) NOT NULL DEFAULT '',
  [ftpPassword] nvarchar(50) NOT NULL DEFAULT '',
  [smtpActivo] bit NOT NULL DEFAULT 0,
  [smtpServer] nvarchar(100) NOT NULL DEFAULT '',
  [smtpPort] int NOT NULL DEFAULT 25,
  [smtpAutentificar] bit NOT NULL DEFAULT 0,
  [smtpUser] nvarchar(50) NOT NULL DEFAULT '',
  [smtpPassword] nvarchar(50) NOT NULL DEFAULT '',
  [smtpSSL] bit NOT NULL DEFAULT 0,
  [mailRemitente] nvarchar(100) NOT NULL DEFAULT '',
  [netUser] nvarchar(50) NOT NULL DEFAULT '',
  [netDomain] nvarchar(50) NOT NULL DEFAULT '',
  [netPassword] nvarchar(50) NOT NULL DEFAULT '',
  [Impersonation] nvarchar(20) NOT NULL DEFAULT '',
  [nivelLog] nvarchar(20) NOT NULL DEFAULT '',
  [registroDescargas] bit NOT NULL DEFAULT 0,
  [copyright] nvarchar(250) NOT NULL DEFAULT '',
  [Tipo almacenamiento form_ web] int NOT NULL DEFAULT 1,
  [Tipo almacenamientoform_ web] int NOT NULL DEFAULT 1,
  [Es2015] bit NOT NULL DEFAULT 0,
  [PlantillasMail] nvarchar(250) NOT NULL DEFAULT '',
  [logErrores] nvarchar(250) NOT NULL DEFAULT ''
);

CREATE TABLE [Actividad económica] (
  [Código] nvarchar(10) NOT NULL PRIMARY KEY
);

CREATE TABLE [DEMO$Trabajador] (
  [Cód_ trabajador] nvarchar(20) NOT NULL PRIMARY KEY,
  [Nombre trabajador] nvarchar(100) NOT NULL DEFAULT '',
  [Password encriptado] nvarchar(100) NOT NULL DEFAULT '',
  [Acceso portal trabajadores] tinyint NOT NULL DEFAULT 0,
  [Nº afiliación S_S_] nvarchar(20) NOT NULL DEFAULT '',
  [Imagen] image NULL
);

CREATE TABLE [DEMO$Cliente] (
  [Cód_ cliente] nvarchar(20) NOT NULL PRIMARY KEY,
  [N_I_F_] nvarchar(20) NOT NULL DEFAULT ''
);

CREATE TABLE [DEMO$Anexos] (
  [Nº] int NOT NULL PRIMARY KEY,
  [Cód_ cliente] nvarchar(20) NOT NULL DEFAULT '',
  [Cod_ trabajador] nvarchar(20) NOT NULL DEFAULT '',
  [Número Patronal] nvarchar(20) NOT NULL DEFAULT '',
  [Centro Trabajo] nvarchar(20) NOT NULL DEFAULT '',
  [Código clasificación] nvarchar(20) NOT NULL DEFAULT '',
  [Sub Clave clasificación] nvarchar(20) NOT NULL DEFAULT '',
  [Publicar] tinyint NOT NULL DEFAULT 0,
  [Fecha caducidad publicación] datetime NOT NULL DEFAULT '1753-01-01 00:00:00',
  [Tipo almacenamiento] int NOT NULL DEFAULT 0,
  [Ruta archivo] nvarchar(250) NOT NULL DEFAULT '',
  [Nombre archivo en disco] nvarchar(250) NOT NULL DEFAULT '',
  [Extensión archivo] nvarchar(10) NOT NULL DEFAULT '',
  [Anexo] image NULL
);

CREATE TABLE [DEMO$Reg_ mov_ anexos] (
  [Nº entrada] int NOT NULL PRIMARY KEY,
  [Nº anexo] int NOT NULL DEFAULT 0,
  [Cód_ cliente] nvarchar(20) NOT NULL DEFAULT '',
  [Cod_ Trabajador] nvarchar(20) NOT NULL DEFAULT '',
  [Tema] nvarchar(250) NOT NULL DEFAULT '',
  [Fecha] datetime NOT NULL DEFAULT '1753-01-01 00:00:00',
  [Hora] datetime NOT NULL DEFAULT '1753-01-01 00:00:00'
);

CREATE TABLE [DEMO$Códigos clasificación anexos] (
  [Código] nvarchar(20) NOT NULL,
  [Sub clave] nvarchar(20) NOT NULL DEFAULT '',
  [Descripción] nvarchar(100) NOT NULL DEFAULT '',
  [Labor] tinyint NOT NULL DEFAULT 0,
  [Obvanor] tinyint NOT NULL DEFAULT 0,
  PRIMARY KEY ([Código], [Sub clave])
);

CREATE TABLE [DEMO$Sesion Usuarios PT] (
  [usuario] nvarchar(20) NOT NULL PRIMARY KEY,
  [pregunta] nvarchar(250) NOT NULL DEFAULT '',
  [respuesta] nvarchar(250) NOT NULL DEFAULT ''
);

CREATE TABLE [DEMO$Registro sesion PT] (
  [Fecha login] datetime NOT NULL,
  [Hora login] datetime NOT NULL,
  [Usuario portal web] nvarchar(20) NOT NULL DEFAULT '',
  [Nombre estacion] nvarchar(50) NOT NULL DEFAULT '',
  [Cod_ empleado] nvarchar(20) NOT NULL DEFAULT '',
  [Fecha caducidad] datetime NOT NULL,
  [Procedencia] int NOT NULL DEFAULT 0
);

CREATE TABLE [DEMO$Registro inicios de sesion] (
  [Usuario portal web] nvarchar(20) NOT NULL,
  [Fecha login] datetime NOT NULL,
  [Hora login] datetime NOT NULL
);

CREATE TABLE [DEMO$Texto portada portal web] (
  [Portal Web] int NOT NULL,
  [Código] nvarchar(20) NOT NULL,
  [Texto 1] nvarchar(250) NOT NULL DEFAULT '',
  [Texto 2] nvarchar(250) NOT NULL DEFAULT '',
  [Texto 3] nvarchar(250) NOT NULL DEFAULT '',
  PRIMARY KEY ([Portal Web], [Código])
);

CREATE TABLE [DEMO$Condiciones legales portal web] (
  [Tipo] int NOT NULL,
  [Nº línea] int NOT NULL,
  [Texto] nvarchar(250) NOT NULL DEFAULT '',
  [CR] tinyint NOT NULL DEFAULT 0,
  PRIMARY KEY ([Tipo], [Nº línea])
);

CREATE TABLE [DEMO$Configuración usuario web] (
  [Usuario] nvarchar(20) NOT NULL PRIMARY KEY,
  [UICulture] nvarchar(30) NOT NULL DEFAULT '',
  [Núm_ días nuevo tablón] int NOT NULL DEFAULT 7
);

CREATE TABLE [DEMO$Empresa Laboral] (
  [Cod_ empresa] nvarchar(20) NOT NULL PRIMARY KEY,
  [Denominacion empresa] nvarchar(100) NOT NULL DEFAULT ''
);

CREATE TABLE [DEMO$Publicación Recibos Salariales] (
  [Cód_ empleado] nvarchar(20) NOT NULL,
  [Cód_ empresa] nvarchar(20) NOT NULL,
  [Cta_ cotización] nvarchar(20) NOT NULL,
  [Fecha alta] datetime NOT NULL,
  [Año periodo] int NOT NULL,
  [Mes periodo] int NOT NULL,
  [Publicado] tinyint NOT NULL DEFAULT 0,
  [Nº entrada reg_ mov_ anexo] int NOT NULL DEFAULT 0,
  PRIMARY KEY ([Cód_ empleado], [Cód_ empresa], [Cta_ cotización], [Fecha alta], [Año periodo], [Mes periodo])
);
