#!/bin/bash
# Starts the site as this machine hosts it: builds if needed, then the stand-ins of stubs/, Mono's FastCGI
# server and nginx, each recording its process id in the run folder; prints the URL when the site answers.
# The run folder holds the site's own web root (links to the project's bin/, Views/ and Global.asax, with a
# Web.config pointing at this run's ports and mail folder, and App_Data with the database).
#   bash scripts/start.sh [--port 8080] [--run-dir .run] [--fastcgi-port 9000] [--securetoken-port 9101]
#                         [--keystone-port 9102] [--esa-port 9103] [--no-build]
# Stop it with: bash scripts/stop.sh [--run-dir .run]
set -e
cd "$(dirname "$0")/.."
PORT=8080 RUN_DIR=.run FASTCGI_PORT=9000 SECURETOKEN_PORT=9101 KEYSTONE_PORT=9102 ESA_PORT=9103 BUILD=1
while [ $# -gt 0 ]; do
  case "$1" in
    --port) PORT=$2; shift 2 ;;
    --run-dir) RUN_DIR=$2; shift 2 ;;
    --fastcgi-port) FASTCGI_PORT=$2; shift 2 ;;
    --securetoken-port) SECURETOKEN_PORT=$2; shift 2 ;;
    --keystone-port) KEYSTONE_PORT=$2; shift 2 ;;
    --esa-port) ESA_PORT=$2; shift 2 ;;
    --no-build) BUILD=; shift ;;
    *) echo "unknown option $1" >&2; exit 2 ;;
  esac
done
WEB=$PWD/002_GenericTrackingSystem/src/GenericTrackingSystem
STANDINS=$PWD/stubs/StandIns/bin/Debug/net48/StandIns.exe
RUN=$(mkdir -p "$RUN_DIR" && cd "$RUN_DIR" && pwd)
bash scripts/stop.sh --run-dir "$RUN" >/dev/null 2>&1 || true

if [ -n "$BUILD" ] || [ ! -f "$WEB/bin/GenericTrackingSystem.dll" ] || [ ! -f "$STANDINS" ]; then
  dotnet build "$WEB/GenericTrackingSystem.csproj" -nologo -v q
  dotnet build stubs/StandIns/StandIns.csproj -nologo -v q
fi

mkdir -p "$RUN/webroot/App_Data" "$RUN/tmp" "$RUN/mail"
for item in bin Views Global.asax; do ln -sfn "$WEB/$item" "$RUN/webroot/$item"; done
setting() { echo "s|\(key=\"$1\" value=\"\)[^\"]*|\1$2|"; }
sed -e "$(setting KeystoneApiUrl "http://127.0.0.1:$KEYSTONE_PORT/")" \
    -e "$(setting SecureTokenAPIUrl "http://127.0.0.1:$SECURETOKEN_PORT/")" \
    -e "$(setting DataTransferApiEndPoint "http://127.0.0.1:$ESA_PORT/")" \
    -e "$(setting LocalHostTestingFolder "$RUN/mail")" \
    -e "$(setting PartnerPortalWebsiteUrl "http://127.0.0.1:$PORT/")" \
    "$WEB/Web.config" > "$RUN/webroot/Web.config"

mono "$STANDINS" --securetoken "127.0.0.1:$SECURETOKEN_PORT" --securetoken-user gts --securetoken-password gts-secret \
  --keystone "127.0.0.1:$KEYSTONE_PORT" --esa "127.0.0.1:$ESA_PORT" --esa-user gts --esa-password gts-secret \
  > "$RUN/standins.log" 2>&1 &
echo $! > "$RUN/standins.pid"

TMPDIR=$RUN/tmp MONO_IOMAP=all fastcgi-mono-server4 --applications="/:$RUN/webroot" \
  --socket="tcp:127.0.0.1:$FASTCGI_PORT" > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"

mkdir -p "$RUN/nginx"
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN/nginx/body; fastcgi_temp_path $RUN/nginx/fcgi; proxy_temp_path $RUN/nginx/proxy;
  uwsgi_temp_path $RUN/nginx/uwsgi; scgi_temp_path $RUN/nginx/scgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      root $RUN/webroot;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf"

# The first request starts the application (database, container, cache warm-up) and compiles the view.
for _ in $(seq 1 180); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/" || true)
  [ "$code" = 200 ] && { echo "The site runs at http://127.0.0.1:$PORT/"; exit 0; }
  sleep 1
done
echo "the site did not answer on port $PORT (last status $code); see $RUN/fastcgi.log" >&2
exit 1
