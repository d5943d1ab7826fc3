#!/usr/bin/env bash
# Compila, prueba y arranca el portal del trabajador en esta máquina (127.0.0.1).
#   bash portal.sh build    librerías de navegador (npm), sitio (src/bin), sustitutos de stubs/
#   bash portal.sh test     build, y las pruebas (xunit bajo Mono) contra el sitio arrancado por ellas
#   bash portal.sh start    build, y arranca la base, el FTPS y el sitio; Ctrl-C lo para todo
#   bash portal.sh servicios / parar   lo que usan start y las pruebas: arrancar en segundo plano / parar
# Variables (con sus valores por defecto): PORTAL_SITE=src PORTAL_RUN=run PORTAL_PORT=8080
#   FCGI_PORT=9080 SQL_PORT=14330 FTP_PORT=2121
set -euo pipefail
RAIZ=$(cd "$(dirname "$0")" && pwd)
SITE=$(realpath -m "${PORTAL_SITE:-$RAIZ/src}")
RUN=$(realpath -m "${PORTAL_RUN:-$RAIZ/run}")
PORTAL_PORT=${PORTAL_PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9080}
SQL_PORT=${SQL_PORT:-14330}
FTP_PORT=${FTP_PORT:-2121}
export MONO_IOMAP=all LD_LIBRARY_PATH="$RAIZ/stubs/winlogon${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"

build() {
  (cd "$RAIZ/src" && npm install --no-audit --no-fund --loglevel=error)
  dotnet build "$RAIZ/PortalWeb.csproj" -nologo -v q
  mkdir -p "$RAIZ/stubs/TdsServer/bin"
  mcs -nologo -r:Mono.Data.Sqlite -r:System.Data "$RAIZ/stubs/TdsServer/TdsServer.cs" -out:"$RAIZ/stubs/TdsServer/bin/TdsServer.exe"
  for lib in advapi32 kernel32; do
    cc -shared -fPIC -o "$RAIZ/stubs/winlogon/lib$lib.so" "$RAIZ/stubs/winlogon/winlogon.c"
  done
}

# Crea una base SQLite con el esquema de src/App_Data y los datos de ejemplo: crear_bd FICHERO
crear_bd() {
  rm -f "$1"
  { cat "$RAIZ/src/App_Data/esquema.sql"
    sed -e "s|@RUN@|$RUN|g" -e "s|@SQLPORT@|$SQL_PORT|g" -e "s|@FTPPORT@|$FTP_PORT|g" "$RAIZ/tests/datos/datos.sql"; } | sqlite3 "$1"
}

en_marcha() { # en_marcha NOMBRE ORDEN...: la arranca en segundo plano y guarda su pid
  local nombre=$1; shift
  "$@" > "$RUN/$nombre.log" 2>&1 &
  echo $! >> "$RUN/pids"
}

ftps() {
  mkdir -p "$RUN/ftp" "$RUN/vacio"
  cp -r "$RAIZ/tests/datos/anexos" "$RUN/ftp/"
  chmod -R a+rX "$RUN"
  id portalftp > /dev/null 2>&1 || useradd -M -s /bin/bash portalftp
  usermod -d "$RUN/ftp" portalftp
  echo portalftp:portalftp | chpasswd
  # Un solo certificado por usuario, de confianza para Mono: cert-sync quita en una pasada el que tuviera
  # el mismo nombre y añade el nuevo en la siguiente.
  local cert=$HOME/.config/portal-trabajadores
  if [ ! -f "$cert/ftp.pem" ]; then
    mkdir -p "$cert"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
      -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -keyout "$cert/ftp.key" -out "$cert/ftp.pem" 2> /dev/null
  fi
  cp "$cert/ftp.pem" "$cert/ftp.key" "$RUN/"
  cert-sync --quiet --user "$RUN/ftp.pem" > /dev/null
  cert-sync --quiet --user "$RUN/ftp.pem" > /dev/null
  cat > "$RUN/vsftpd.conf" <<EOF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
listen_port=$FTP_PORT
background=NO
anonymous_enable=NO
local_enable=YES
write_enable=NO
local_root=$RUN/ftp
pam_service_name=vsftpd
ssl_enable=YES
rsa_cert_file=$RUN/ftp.pem
rsa_private_key_file=$RUN/ftp.key
force_local_logins_ssl=YES
force_local_data_ssl=YES
require_ssl_reuse=NO
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=$((FTP_PORT + 1))
pasv_max_port=$((FTP_PORT + 20))
seccomp_sandbox=NO
secure_chroot_dir=$RUN/vacio
EOF
  en_marcha vsftpd vsftpd "$RUN/vsftpd.conf"
}

web() {
  sed -i "s/Data Source=127.0.0.1,[0-9]*/Data Source=127.0.0.1,$SQL_PORT/" "$SITE/Web.config"
  mkdir -p "$RUN/nginx/logs"
  cat > "$RUN/nginx.conf" <<EOF
daemon off;
user root;
worker_processes 1;
pid $RUN/nginx/nginx.pid;
error_log $RUN/nginx/logs/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN/nginx/body;
  fastcgi_temp_path $RUN/nginx/fastcgi;
  proxy_temp_path $RUN/nginx/proxy;
  uwsgi_temp_path $RUN/nginx/uwsgi;
  scgi_temp_path $RUN/nginx/scgi;
  server {
    listen 127.0.0.1:$PORTAL_PORT;
    server_name _;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      fastcgi_param QUERY_STRING \$query_string;
      fastcgi_param REQUEST_METHOD \$request_method;
      fastcgi_param CONTENT_TYPE \$content_type;
      fastcgi_param CONTENT_LENGTH \$content_length;
      fastcgi_param SCRIPT_NAME \$fastcgi_script_name;
      fastcgi_param REQUEST_URI \$request_uri;
      fastcgi_param DOCUMENT_URI \$document_uri;
      fastcgi_param DOCUMENT_ROOT $SITE;
      fastcgi_param SCRIPT_FILENAME $SITE\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_param SERVER_PROTOCOL \$server_protocol;
      fastcgi_param REMOTE_ADDR \$remote_addr;
      fastcgi_param REMOTE_PORT \$remote_port;
      fastcgi_param SERVER_ADDR \$server_addr;
      fastcgi_param SERVER_PORT \$server_port;
      fastcgi_param SERVER_NAME \$host;
      fastcgi_param HTTP_HOST \$http_host;
    }
  }
}
EOF
  en_marcha fastcgi fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT
  en_marcha nginx nginx -c "$RUN/nginx.conf" -p "$RUN/nginx"
}

servicios() {
  mkdir -p "$RUN/anexos"
  : > "$RUN/pids"
  cp -r "$RAIZ/tests/datos/anexos/." "$RUN/anexos/"
  crear_bd "$RUN/portal.db"
  en_marcha tds mono "$RAIZ/stubs/TdsServer/bin/TdsServer.exe" "$SQL_PORT" "$RUN/portal.db"
  ftps
  web
}

parar() {
  [ -f "$RUN/pids" ] && xargs -r kill < "$RUN/pids" 2> /dev/null || true
  rm -f "$RUN/pids"
}

case "${1:-}" in
  build) build ;;
  servicios) servicios ;;
  parar) parar ;;
  crear_bd) crear_bd "$2" ;;
  start)
    build
    servicios
    trap parar EXIT
    trap "exit 0" INT TERM
    echo "Portal: http://localhost:$PORTAL_PORT/default.aspx  (FTPS: http://ftps.localhost:$PORTAL_PORT/default.aspx)  Ctrl-C para parar"
    wait ;;
  test)
    build
    dotnet build "$RAIZ/tests/PortalWeb.Tests.csproj" -nologo -v q
    mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" "$RAIZ/tests/bin/PortalWeb.Tests.dll" -parallel none ;;
  *) sed -n '2,8p' "$0"; exit 2 ;;
esac
