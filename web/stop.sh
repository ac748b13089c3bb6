#!/usr/bin/env bash
# Stops the nginx and fastcgi-mono-server4 that web/start.sh started (by their recorded ids).
RUN="$(cd "$(dirname "$0")" && pwd)/.run"
if [ -f "$RUN/nginx.pid" ]; then
  nginx -c "$RUN/nginx.conf" -p "$RUN" -e "$RUN/nginx-error.log" -s stop 2>/dev/null || kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
  rm -f "$RUN/nginx.pid"
fi
if [ -f "$RUN/fastcgi.pid" ]; then
  pid="$(cat "$RUN/fastcgi.pid")"
  kill "$pid" 2>/dev/null && for _ in $(seq 1 25); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
  kill -9 "$pid" 2>/dev/null
  rm -f "$RUN/fastcgi.pid" "$RUN/fastcgi.sock"
fi
echo "Web application stopped."
