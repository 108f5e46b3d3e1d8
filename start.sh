#!/bin/bash
# Serves the site with Mono's ASP.NET (fastcgi-mono-server4) behind nginx, in place of IIS.
# Usage: ./start.sh [site folder, default src] [port, default 8080]. Ctrl-C stops both servers.
set -e
SITE=$(cd "${1:-src}" && pwd)
PORT=${2:-8080}
if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-fastcgi-server4 nginx-light
fi
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
daemon off;
user root;
pid $RUN/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    charset utf-8;
    client_max_body_size 200m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$RUN/mono.sock;
        }
    }
}
CONF
# MONO_IOMAP=all lets the code's backslash paths stand for slashes.
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$SITE" /socket=unix /filename="$RUN/mono.sock" &
MONO=$!
nginx -c "$RUN/nginx.conf" -p "$RUN" &
NGINX=$!
trap 'kill $MONO $NGINX 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Serving $SITE on http://127.0.0.1:$PORT/"
wait $NGINX
