#!/usr/bin/env bash
# Stops what 001_time/start.sh started (nginx, fastcgi-mono-server4, the licence service stand-in),
# by the process ids it wrote in run/portal/, and waits until they are gone.
site="$(cd "$(dirname "$0")" && pwd)"
run="${PORTAL_RUN:-$(dirname "$site")/run/portal}"
for name in nginx fastcgi licence; do
    if [ -f "$run/$name.pid" ]; then
        pid="$(cat "$run/$name.pid")"
        kill "$pid" 2>/dev/null || true
        for _ in $(seq 1 50); do
            kill -0 "$pid" 2>/dev/null || break
            sleep 0.2
        done
        kill -9 "$pid" 2>/dev/null || true
        rm -f "$run/$name.pid"
    fi
done
echo "Portal stopped."
