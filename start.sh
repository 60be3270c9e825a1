#!/usr/bin/env bash
# Builds the web application and serves it on http://127.0.0.1:PORT (default 8080):
# nginx in front, passing every request to fastcgi-mono-server4 (Mono's ASP.NET).
set -euo pipefail
port=${1:-8080}
fastcgi_port=${FASTCGI_PORT:-9000}
web="$(cd "$(dirname "$0")" && pwd)/002_UnicodeSeqChecker/src/UnicodeSeqChecker/UnicodeSeqChecker"
dotnet build "$web/UnicodeSeqChecker.csproj"

run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    fastcgi_temp_path $run;
    server {
        listen 127.0.0.1:$port;
        root $web;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fastcgi_port;
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:$fastcgi_port &
trap 'kill $! 2>/dev/null; rm -rf "$run"' EXIT
echo "Serving on http://127.0.0.1:$port/"
nginx -c "$run/nginx.conf"
