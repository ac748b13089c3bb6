#!/usr/bin/env bash
# Builds what the web application needs (parts 005, 016, 018 and what they reference), copies the
# assemblies into web/bin, then serves web/ with Debian's fastcgi-mono-server4 behind nginx, both on
# 127.0.0.1, and prints the URL. Stop with `bash web/stop.sh`.
#   PORT=8085 (default)   nginx port on 127.0.0.1
#   SKIP_BUILD=1          serve the assemblies already in web/bin
# The URL handling modules read tbl_URLHandling from SQL Server on every request. When no SQL Server
# answers at the connection string's 127.0.0.1:1433, the site is served from web/.run/site (links to
# web/ with a Web.config without those two modules) and the script says so.
set -euo pipefail
WEB="$(cd "$(dirname "$0")" && pwd)"
ROOT="$(dirname "$WEB")"
RUN="$WEB/.run"
PORT="${PORT:-8085}"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

for tool in mono fastcgi-mono-server4 nginx dotnet curl; do
  command -v "$tool" >/dev/null 2>&1 || { echo "start.sh: $tool is missing (apt-get install -y mono-complete mono-fastcgi-server4 nginx-light curl)" >&2; exit 1; }
done

bash "$WEB/stop.sh" >/dev/null 2>&1 || true
mkdir -p "$RUN" "$WEB/bin" "$WEB/App_Data/logs" "$WEB/App_Data/uploads" "$WEB/App_Data/downloads"

if [ "${SKIP_BUILD:-}" != "1" ]; then
  for project in 005_SYNEMEXWeb/SYNEMEX.Web.csproj \
                 016_SYNEMEXJALNEBEXVLEWebControls/SYNEMEX.JALNEBEX.VLE.WebControls.csproj \
                 018_SYNEMEXQtiv2p1WebControls/SYNEMEX.Qtiv2p1.WebControls.csproj; do
    echo "Building $project"
    if ! dotnet build "$ROOT/$project" --artifacts-path "$RUN/artifacts" -v quiet -nologo > "$RUN/build.log" 2>&1; then
      grep -E "error" "$RUN/build.log" | sort -u | head -5 >&2 || true
      if [ "$project" = 005_SYNEMEXWeb/SYNEMEX.Web.csproj ]; then echo "start.sh: part 005 did not build" >&2; exit 1; fi
      echo "start.sh: WARNING: $project did not build; its pages and handlers will not work" >&2
    fi
  done
  find "$RUN/artifacts/bin" -path "*/debug/*" \( -name "*.dll" -o -name "*.pdb" \) -exec cp -f {} "$WEB/bin/" \;
fi

# The password-encryption key: a random one, written once, kept out of the repository.
if [ ! -f "$WEB/App_Data/secrets.config" ]; then
  printf '<appSettings>\n  <add key="PasswordEncryptionKey" value="%s" />\n</appSettings>\n' "$(head -c 32 /dev/urandom | base64)" > "$WEB/App_Data/secrets.config"
  chmod 600 "$WEB/App_Data/secrets.config"
fi

SITE="$WEB"
if ! timeout 2 bash -c '</dev/tcp/127.0.0.1/1433' 2>/dev/null; then
  SITE="$RUN/site"
  rm -rf "$SITE" && mkdir -p "$SITE"
  for entry in "$WEB"/* "$WEB"/.[!.]*; do
    name="$(basename "$entry")"
    case "$name" in Web.config|.run|.gitignore|start.sh|stop.sh) continue ;; esac
    # folders are linked; files are copied (Mono sends a linked file's link length as its size)
    if [ -d "$entry" ]; then ln -s "$entry" "$SITE/$name"; else cp -p "$entry" "$SITE/$name"; fi
  done
  grep -v 'type="SYNEMEX.Web.UrlHandling\.' "$WEB/Web.config" > "$SITE/Web.config"
  echo "NOTE: no SQL Server at 127.0.0.1:1433 - serving without the URL handling modules (Rewrite, Redirect);"
  echo "      sign-in, profiles, roles, organisations and imports fail at their first query."
fi

mkdir -p "$RUN/nginx-tmp"
{
  [ "$(id -u)" = 0 ] && echo "user root;"
  cat <<NGINX
worker_processes 1;
daemon on;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/nginx-tmp/body;
  fastcgi_temp_path $RUN/nginx-tmp/fastcgi;
  proxy_temp_path $RUN/nginx-tmp/proxy;
  uwsgi_temp_path $RUN/nginx-tmp/uwsgi;
  scgi_temp_path $RUN/nginx-tmp/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    index Default.aspx;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_index Default.aspx;
      fastcgi_pass unix:$RUN/fastcgi.sock;
    }
  }
}
NGINX
} > "$RUN/nginx.conf"

cd "$SITE"
nohup setsid fastcgi-mono-server4 --applications="/:$SITE" --socket="unix:$RUN/fastcgi.sock" \
  --logfile="$RUN/fastcgi.log" --loglevels=Standard > "$RUN/fastcgi.out" 2>&1 < /dev/null &
echo $! > "$RUN/fastcgi.pid"
for _ in $(seq 1 300); do [ -S "$RUN/fastcgi.sock" ] && break; sleep 0.2; done
[ "$(id -u)" = 0 ] || chmod 666 "$RUN/fastcgi.sock" 2>/dev/null || true
nginx -c "$RUN/nginx.conf" -p "$RUN" -e "$RUN/nginx-error.log"

URL="http://127.0.0.1:$PORT/"
for _ in $(seq 1 120); do
  # 502: nginx is up but the fastcgi server does not answer yet
  code="$(curl -s -o /dev/null -w '%{http_code}' "${URL}Default.aspx" || true)"
  [ "$code" != 000 ] && [ "$code" != 502 ] && break
  sleep 1
done
echo "Web application: ${URL}Default.aspx   (stop: bash web/stop.sh; logs: web/.run/)"
