#!/usr/bin/env bash
# Builds and starts the service on 127.0.0.1 only: a PostgreSQL cluster of its own with the ixmevan
# database, and the web application on mono-fastcgi-server4 behind nginx.
#   bash serve.sh start | stop | test
# Ports: IXMEVAN_PORT (nginx, 8080), IXMEVAN_FCGI_PORT (9000). PostgreSQL listens on 55432, the port
# that 002_IXMEVAN/src/Web.config names.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
WEB_PORT=${IXMEVAN_PORT:-8080}
FCGI_PORT=${IXMEVAN_FCGI_PORT:-9000}
PG_PORT=55432
PG_DIR=/tmp/ixmevan-pg-$PG_PORT
PG_BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
export PGOPTIONS="-c client_min_messages=warning"
PSQL="psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p $PG_PORT -U postgres"
export IXMEVAN_URL=http://127.0.0.1:$WEB_PORT
export IXMEVAN_DB="Host=127.0.0.1;Port=$PG_PORT;Database=ixmevan;Username=postgres"

as_postgres() { su postgres -s /bin/sh -c "$*"; }

stop_web() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
}

start() {
    dotnet build IXMEVAN.slnx -nologo -v q
    mkdir -p "$RUN/nginx-tmp" "$PG_DIR"
    chown postgres "$PG_DIR"
    [ -f "$PG_DIR/data/PG_VERSION" ] || as_postgres "$PG_BIN/initdb -D $PG_DIR/data -A trust -U postgres" >/dev/null
    as_postgres "$PG_BIN/pg_ctl -D $PG_DIR/data status" >/dev/null ||
        as_postgres "$PG_BIN/pg_ctl -D $PG_DIR/data -l $PG_DIR/log -w -o '-p $PG_PORT -c listen_addresses=127.0.0.1 -k $PG_DIR' start" >/dev/null
    $PSQL -tc "SELECT 1 FROM pg_database WHERE datname = 'ixmevan'" | grep -q 1 || $PSQL -c "CREATE DATABASE ixmevan"
    $PSQL -d ixmevan -f 002_IXMEVAN/schema.sql

    stop_web
    nohup fastcgi-mono-server4 /applications=/:"$ROOT/002_IXMEVAN/src/" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
        >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    sed -e "s|@RUN@|$RUN|g" -e "s|@WEB_PORT@|$WEB_PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" \
        -e "s|@WEBROOT@|$ROOT/002_IXMEVAN/src|g" nginx.conf >"$RUN/nginx.conf"
    nginx -c "$RUN/nginx.conf"
    for _ in $(seq 120); do
        curl -sf -o /dev/null "$IXMEVAN_URL/" && { echo "IXMEVAN is up at $IXMEVAN_URL/ (service: $IXMEVAN_URL/WCF/Store.svc)"; return; }
        sleep 1
    done
    echo "the web application did not answer; see $RUN/fastcgi.log" >&2
    return 1
}

stop() {
    stop_web
    [ -f "$PG_DIR/data/PG_VERSION" ] && as_postgres "$PG_BIN/pg_ctl -D $PG_DIR/data -w stop" >/dev/null 2>&1 || true
    echo "stopped"
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    test) start; trap stop EXIT; dotnet test tests/Tests.csproj --no-build ;;
    *) echo "usage: bash serve.sh start|stop|test" >&2; exit 2 ;;
esac
