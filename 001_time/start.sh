#!/usr/bin/env bash
# Starts the portal at http://127.0.0.1:8080/Login.aspx (user admin, password admin):
# builds it and the licence service stand-in and installs the pages' client scripts (npm ci)
# (skip with --no-build), then starts the stand-in, fastcgi-mono-server4 serving this folder,
# and nginx in front of it. The database
# (App_Data/timetrack.db) is created from the schema and its seed on first use. Stop: 001_time/stop.sh
set -euo pipefail
site="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$site")"
# PORTAL_PORT, FASTCGI_PORT and PORTAL_RUN let a second instance run beside the first.
run="${PORTAL_RUN:-$root/run/portal}"
port="${PORTAL_PORT:-8080}"
fastcgi_port="${FASTCGI_PORT:-9100}"

if [ -f "$run/nginx.pid" ] || [ -f "$run/fastcgi.pid" ]; then
    echo "The portal seems to run already (pid files in $run); stop it with 001_time/stop.sh." >&2
    exit 1
fi
mkdir -p "$run/tmp" "$site/App_Data"
chmod 777 "$run/tmp"

if [ "${1:-}" != "--no-build" ]; then
    dotnet build "$site/time.portal.csproj" -nologo -v q
    dotnet build "$root/stubs/LicenceService/LicenceService.csproj" -nologo -v q
    (cd "$site" && npm ci --no-audit --no-fund)
fi

export MONO_IOMAP=all
# Each instance compiles its pages in its own temporary folder.
export TMPDIR="$run/tmp"

# The licence service stand-in (the URL web.config names: http://127.0.0.1:8095/ws/ActivationService.asmx).
nohup mono "$root/stubs/LicenceService/bin/Debug/net48/LicenceService.exe" > "$run/licence.log" 2>&1 &
echo $! > "$run/licence.pid"

nohup fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:$fastcgi_port > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"

cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/tmp/body;
    fastcgi_temp_path $run/tmp/fastcgi;
    proxy_temp_path $run/tmp/proxy;
    scgi_temp_path $run/tmp/scgi;
    uwsgi_temp_path $run/tmp/uwsgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$fastcgi_port;
        }
    }
}
CONF
nginx -c "$run/nginx.conf"

# The first request compiles the site, which takes a while.
for _ in $(seq 1 120); do
    if curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/Login.aspx" | grep -q 200; then
        echo "Portal: http://127.0.0.1:$port/Login.aspx  (user admin, password admin)"
        exit 0
    fi
    sleep 1
done
echo "The portal did not answer; see $run/fastcgi.log and $run/nginx-error.log" >&2
bash "$site/stop.sh"
exit 1
