-- Datos de ejemplo del portal (los usan las pruebas y el arranque). @RUN@, @SQLPORT@ y @FTPPORT@ los sustituye
-- portal.sh al crear la base. Trabajadores: 12345678Z entra la primera vez con 567890 (últimos 6 dígitos del NASS);
-- 87654321X entra con clave2 y su pregunta de seguridad es "Color favorito?" (respuesta: azul); 22222222J entra la
-- primera vez con 111111; 33333333P entra con clave5 (pregunta "Ciudad natal?", respuesta: Lleida); 44444444A entra
-- con clave6 y tiene 12 documentos (dos páginas).
INSERT INTO [Config General Portal] ([DominioCliente],[empresaNavision],[ConectionString],[logotipo_obvanor],[logotipoportal],[anexos],[tipoAccesoFicheros],[servidorFTPAnexos],[ftpUser],[ftpPassword],[netUser],[netDomain],[netPassword],[Impersonation],[logErrores]) VALUES
 ('localhost','[DEMO','Data Source=127.0.0.1,@SQLPORT@;Initial Catalog=portal;User ID=portal;Password=portal','logotipo.png','logoportal.png','@RUN@/anexos','','','','','portal','PORTAL','portal','','~/App_Data/errores.log'),
 ('ftps.localhost','[DEMO','Data Source=127.0.0.1,@SQLPORT@;Initial Catalog=portal;User ID=portal;Password=portal','logotipo.png','logoportal.png','','FTPS','ftp://localhost:@FTPPORT@/anexos','portalftp','portalftp','','','','','~/App_Data/errores.log'),
 ('red.localhost','[DEMO','Data Source=127.0.0.1,@SQLPORT@;Initial Catalog=portal;User ID=portal;Password=portal','logotipo.png','logoportal.png','@RUN@/anexos','','','','','portal','PORTAL','portal','crossdomain','~/App_Data/errores.log');

INSERT INTO [Actividad económica] ([Código]) VALUES ('0001');

INSERT INTO [DEMO$Trabajador] ([Cód_ trabajador],[Nombre trabajador],[Password encriptado],[Acceso portal trabajadores],[Nº afiliación S_S_],[Imagen]) VALUES
 ('T001','Ana García López','',1,'28/1234567890',NULL),
 ('T002','Luis Pérez Soler','mYqrlgzZ+AmwndEureHeSimF9iM12P9Fp3WlmOrQmwY=',1,'08/0011223344',X'464f544f2d54303032'),
 ('T003','Marta Ruiz','',0,'08/5555555555',NULL),
 ('T004','Pedro Gómez','',1,'28/0000111111',NULL),
 ('T006','Eva Martín','iREMwScEw3vkphn8xxS/IVvt+Ov8c9U9jqSMUI3TVZg=',1,'08/0000333333',NULL),
 ('T005','Sara Vidal','rkN5ueWu0gX7eh5omaqvf6GjjQMDG/EWMxRU/JnQLVY=',1,'25/0000222222',NULL);

INSERT INTO [DEMO$Cliente] ([Cód_ cliente],[N_I_F_]) VALUES ('T001','12345678Z'),('T002','87654321X'),('T003','11111111H'),('T004','22222222J'),('T005','33333333P'),('T006','44444444A');

INSERT INTO [DEMO$Sesion Usuarios PT] ([usuario],[pregunta],[respuesta]) VALUES ('87654321X','MyuyB okFyBrDy[','kJEu'),('33333333P','MrEñkñ xkDku[','Uunrñk');

INSERT INTO [DEMO$Códigos clasificación anexos] ([Código],[Sub clave],[Descripción],[Labor],[Obvanor]) VALUES
 ('NOMINA','','Nóminas',1,1),('NOMINA','CONTRATOS','Contratos',1,1),('NOMINA','REC. SAL.','Recibos salariales',1,1),
 ('RRHH','','Recursos humanos',1,1),('RRHH','CIRCULAR','Circulares',1,1),('RRHH','REC. SAL.','Recibos salariales',1,1);

INSERT INTO [DEMO$Anexos] ([Nº],[Cód_ cliente],[Cod_ trabajador],[Número Patronal],[Centro Trabajo],[Código clasificación],[Sub Clave clasificación],[Publicar],[Fecha caducidad publicación],[Tipo almacenamiento],[Ruta archivo],[Nombre archivo en disco],[Extensión archivo],[Anexo]) VALUES
 (1,'EMP01','T002','','','RRHH','REC. SAL.',1,'1753-01-01 00:00:00',0,'','','PDF',X'4e4f4d494e412d454e45524f2d54303032'),
 (2,'','','','','RRHH','CIRCULAR',1,'2099-12-31 00:00:00',1,'','circular','txt',NULL),
 (3,'EMP01','T002','','','RRHH','CIRCULAR',1,'1753-01-01 00:00:00',1,'C:\Anexos\EMP01','certificado','txt',NULL),
 (4,'EMP01','T001','','','RRHH','REC. SAL.',1,'1753-01-01 00:00:00',0,'','','PDF',X'4e4f4d494e412d454e45524f2d54303031'),
 (5,'EMP01','T002','P01','C01','NOMINA','CONTRATOS',1,'1753-01-01 00:00:00',0,'','','PDF',X'434f4e545241544f2d54303032'),
 (6,'EMP01','T002','','','RRHH','CIRCULAR',1,'1753-01-01 00:00:00',1,'C:\Anexos\EMP01','perdido','txt',NULL),
 (7,'EMP01','T002','','','RRHH','CIRCULAR',1,'2020-01-01 00:00:00',0,'','','PDF',X'434144554341444f'),
 (8,'EMP01','T003','P01','C01','NOMINA','CONTRATOS',1,'1753-01-01 00:00:00',1,'C:\Anexos\EMP01','certificado','txt',NULL);

INSERT INTO [DEMO$Reg_ mov_ anexos] ([Nº entrada],[Nº anexo],[Cód_ cliente],[Cod_ Trabajador],[Tema],[Fecha],[Hora]) VALUES
 (1,1,'EMP01','T002','Nómina enero 2026','2026-01-31 00:00:00','1754-01-01 10:00:00'),
 (2,2,'T002','','Circular de vacaciones','2026-02-15 00:00:00','1754-01-01 09:00:00'),
 (3,3,'EMP01','T002','Certificado de empresa','2026-03-01 00:00:00','1754-01-01 08:00:00'),
 (4,4,'EMP01','T001','Nómina enero 2026','2026-01-31 00:00:00','1754-01-01 10:00:00'),
 (5,5,'EMP01','T002','Contrato indefinido','2025-06-01 00:00:00','1754-01-01 12:00:00'),
 (6,6,'EMP01','T002','Certificado perdido','2026-03-02 00:00:00','1754-01-01 08:00:00'),
 (7,7,'EMP01','T002','Circular caducada','2019-01-01 00:00:00','1754-01-01 08:00:00'),
 (8,8,'EMP01','T003','Contrato temporal','2025-06-01 00:00:00','1754-01-01 12:00:00'),
 (101,2,'T006','','Circular 01','2026-01-01 00:00:00','1754-01-01 08:00:00'),
 (102,2,'T006','','Circular 02','2026-01-02 00:00:00','1754-01-01 08:00:00'),
 (103,2,'T006','','Circular 03','2026-01-03 00:00:00','1754-01-01 08:00:00'),
 (104,2,'T006','','Circular 04','2026-01-04 00:00:00','1754-01-01 08:00:00'),
 (105,2,'T006','','Circular 05','2026-01-05 00:00:00','1754-01-01 08:00:00'),
 (106,2,'T006','','Circular 06','2026-01-06 00:00:00','1754-01-01 08:00:00'),
 (107,2,'T006','','Circular 07','2026-01-07 00:00:00','1754-01-01 08:00:00'),
 (108,2,'T006','','Circular 08','2026-01-08 00:00:00','1754-01-01 08:00:00'),
 (109,2,'T006','','Circular 09','2026-01-09 00:00:00','1754-01-01 08:00:00'),
 (110,2,'T006','','Circular 10','2026-01-10 00:00:00','1754-01-01 08:00:00'),
 (111,2,'T006','','Circular 11','2026-01-11 00:00:00','1754-01-01 08:00:00'),
 (112,2,'T006','','Circular 12','2026-01-12 00:00:00','1754-01-01 08:00:00');

INSERT INTO [DEMO$Texto portada portal web] ([Portal Web],[Código],[Texto 1],[Texto 2],[Texto 3]) VALUES
 (3,'CONTACTO','Departamento de Recursos Humanos, c/ O''Donnell 12','Tel. 900 000 000','rrhh@empresa-demo.test');

INSERT INTO [DEMO$Condiciones legales portal web] ([Tipo],[Nº línea],[Texto],[CR]) VALUES
 (0,1,'Aviso legal: este portal pertenece a Empresa Demo S.L.',1),(0,2,'Su uso implica la aceptación de estas condiciones.',0),
 (1,1,'Privacidad: sus datos se tratan según la normativa vigente.',0),
 (2,1,'Cookies: el portal solo usa cookies técnicas de sesión.',0);

INSERT INTO [DEMO$Registro inicios de sesion] ([Usuario portal web],[Fecha login],[Hora login]) VALUES
 ('87654321X','2026-03-10 00:00:00','1754-01-01 09:30:00'),('87654321X','2026-03-05 00:00:00','1754-01-01 08:15:00');

INSERT INTO [DEMO$Empresa Laboral] ([Cod_ empresa],[Denominacion empresa]) VALUES ('EMP01','Empresa Demo S.L.');

INSERT INTO [DEMO$Publicación Recibos Salariales] ([Cód_ empleado],[Cód_ empresa],[Cta_ cotización],[Fecha alta],[Año periodo],[Mes periodo],[Publicado],[Nº entrada reg_ mov_ anexo]) VALUES
 ('T002','EMP01','P01','2020-01-01 00:00:00',2026,1,1,1),('T002','EMP01','P01','2020-01-01 00:00:00',2026,2,1,0);
