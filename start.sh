#!/bin/sh
# Serves src/ at http://127.0.0.1:$PORT/ (8080 unless PORT is set): fastcgi-mono-server4 behind nginx.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=$((PORT + 1))
SRC=$(pwd)/src
RUN=$(mktemp -d)
[ -f src/App_Data/MyDB.sqlite ] || sqlite3 src/App_Data/MyDB.sqlite < src/App_Data/MyDB.sql
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $RUN;
    fastcgi_temp_path $RUN;
    server {
        listen 127.0.0.1:$PORT;
        root $SRC;
        rewrite ^/\$ /Default.cshtml;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
fastcgi-mono-server4 --applications=/:"$SRC" --socket=tcp:127.0.0.1:$FCGI_PORT &
MONO=$!
nginx -c "$RUN/nginx.conf" -g 'daemon off;' &
NGINX=$!
trap 'kill $MONO $NGINX' INT TERM
echo "Serving http://127.0.0.1:$PORT/"
wait || wait
rm -rf "$RUN"
