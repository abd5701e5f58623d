#!/usr/bin/env bash
# Builds, starts and tests the site (see README).
#   ./run.sh start   install what is missing, build, load a fresh database, start the WHMCS stand-in
#                    and the site at http://127.0.0.1:8080/
#   ./run.sh stop    stop the site and the stand-in
#   ./run.sh test    start as above, run all tests, stop
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
run="$root/.run"
mkdir -p "$run"

install() {
    if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete mono-fastcgi-server4 nginx-light postgresql
    fi
    dotnet build "$root/src/Calvoro.csproj" -nologo -v q
    dotnet build "$root/stubs/Whmcs/WhmcsStandIn.csproj" -nologo -v q
}

database() {
    pg_ctlcluster 15 main start 2>/dev/null || true
    until pg_isready -q -h 127.0.0.1; do sleep 1; done
    su postgres -c "psql -q -c \"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'calvoro') THEN CREATE ROLE calvoro LOGIN PASSWORD 'calvoro'; END IF; END \\\$\\\$\""
    su postgres -c "dropdb --if-exists calvoro && createdb -O calvoro calvoro"
    PGPASSWORD=calvoro psql -q -h 127.0.0.1 -U calvoro -d calvoro -v ON_ERROR_STOP=1 -f "$root/src/App_Data/Calvoro.sql" >/dev/null
}

stop() {
    for name in nginx fastcgi whmcs; do
        if [ -f "$run/$name.pid" ]; then
            kill "$(cat "$run/$name.pid")" 2>/dev/null || true
            rm -f "$run/$name.pid"
        fi
    done
    sleep 1
}

start() {
    stop
    install
    database
    rm -rf "$root/src/App_Data/Mail" "$run/whmcs-calls.jsonl"
    nohup dotnet "$root/stubs/Whmcs/bin/Debug/net10.0/WhmcsStandIn.dll" 8081 calvoro calvoro "$run/whmcs-calls.jsonl" >"$run/whmcs.log" 2>&1 &
    echo $! >"$run/whmcs.pid"
    MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 >"$run/fastcgi.log" 2>&1 &
    echo $! >"$run/fastcgi.pid"
    cat >"$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/nginx-body;
    fastcgi_temp_path $run/nginx-fastcgi;
    server {
        listen 127.0.0.1:8080;
        root $root/src;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
    nginx -c "$run/nginx.conf"
    for i in $(seq 1 120); do
        if curl -sf -o /dev/null http://127.0.0.1:8080/; then echo "site started at http://127.0.0.1:8080/"; return 0; fi
        sleep 1
    done
    echo "the site did not answer; see $run/fastcgi.log" >&2
    return 1
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    test)
        start
        status=0
        dotnet test "$root/tests/Calvoro.Tests.csproj" -nologo || status=$?
        stop
        exit $status ;;
    *) echo "usage: $0 start|stop|test" >&2; exit 2 ;;
esac
