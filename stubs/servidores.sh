#!/bin/bash
# Sobe e derruba, em 127.0.0.1, os dois servidores de que o DashBoard precisa aqui:
#   PostgreSQL 15 (porta 5432, banco/usuário/senha proton), o Próton por trás do substituto do ODP.NET,
#     com os dados de exemplo de stubs/proton/*.sql, recarregados a cada start (são relativos a hoje);
#   MariaDB 10.11 (porta 3306, banco/usuário/senha dashboard), o MySQL da nuvem, com a tabela de
#     src/Banco/conexoes_proton.sql e as linhas de stubs/nuvem.sql.
# Uso: stubs/servidores.sh start|stop   (silencioso quando dá certo; em erro mostra o log e sai != 0)
set -euo pipefail

stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
raiz=$(dirname "$stubs")
pgbin=/usr/lib/postgresql/15/bin
pgdados=/var/tmp/dashboard-pg
mydados=/var/tmp/dashboard-mariadb
mysock=$mydados/mariadb.sock

cd /var/tmp
log=$(mktemp)
trap 'rc=$?; [ $rc -ne 0 ] && cat "$log" >&3; rm -f "$log"; exit $rc' EXIT
exec 3>&2 >"$log" 2>&1

comopg() { runuser -u postgres -- "$@"; }
pgsql() { comopg psql -X -q -v ON_ERROR_STOP=1 -h "$pgdados" -p 5432 "$@"; }
mysql() { mariadb --no-defaults --socket="$mysock" -u root --default-character-set=utf8mb4 "$@"; }

inicia_pg() {
    if [ ! -s "$pgdados/PG_VERSION" ]; then
        install -d -o postgres -g postgres -m 700 "$pgdados"
        comopg "$pgbin/initdb" -D "$pgdados" -U postgres -E UTF8 --locale=C.UTF-8 \
            --auth-local=peer --auth-host=scram-sha-256
        printf "listen_addresses = '127.0.0.1'\nport = 5432\nunix_socket_directories = '%s'\n" \
            "$pgdados" >>"$pgdados/postgresql.conf"
    fi
    if ! comopg "$pgbin/pg_ctl" -D "$pgdados" status >/dev/null; then
        comopg "$pgbin/pg_ctl" -D "$pgdados" -l "$pgdados/postgresql.log" -w -t 60 start 3>&-
    fi
    pgsql -d postgres <<'SQL'
SELECT 'CREATE ROLE proton' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'proton')\gexec
ALTER ROLE proton LOGIN PASSWORD 'proton';
SELECT 'CREATE DATABASE proton OWNER proton' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'proton')\gexec
SQL
    # O esquema oracle do orafce vem antes de pg_catalog: suas TO_DATE, SUBSTR, LPAD, TRUNC... valem.
    pgsql -d proton <<'SQL'
CREATE EXTENSION IF NOT EXISTS orafce;
ALTER DATABASE proton SET search_path = oracle, pg_catalog, public, dbauser;
ALTER DATABASE proton SET DateStyle = 'SQL, DMY';
SQL
    local f
    for f in "$stubs"/proton/*.sql; do
        PGPASSWORD=proton psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 5432 -U proton -d proton -f "$f"
    done
}

inicia_mariadb() {
    if [ ! -d "$mydados/mysql" ]; then
        mkdir -p "$mydados"
        mariadb-install-db --no-defaults --user=root --datadir="$mydados" --skip-test-db \
            --auth-root-authentication-method=socket
    fi
    if ! mariadb-admin --no-defaults --socket="$mysock" -u root ping >/dev/null 2>&1; then
        setsid mariadbd --no-defaults --datadir="$mydados" --bind-address=127.0.0.1 --port=3306 \
            --socket="$mysock" --pid-file="$mydados/mariadb.pid" --log-error="$mydados/mariadb.log" \
            --user=root </dev/null >/dev/null 2>&1 3>&- &
        local i
        for i in $(seq 60); do
            mariadb-admin --no-defaults --socket="$mysock" -u root ping >/dev/null 2>&1 && break
            sleep 0.5
        done
        mariadb-admin --no-defaults --socket="$mysock" -u root ping || { cat "$mydados/mariadb.log"; return 1; }
    fi
    mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS dashboard CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'dashboard'@'127.0.0.1' IDENTIFIED BY 'dashboard';
CREATE USER IF NOT EXISTS 'dashboard'@'localhost' IDENTIFIED BY 'dashboard';
CREATE USER IF NOT EXISTS 'dashboard'@'%' IDENTIFIED BY 'dashboard';
GRANT ALL ON dashboard.* TO 'dashboard'@'127.0.0.1', 'dashboard'@'localhost', 'dashboard'@'%';
SQL
    mysql dashboard -e 'DROP TABLE IF EXISTS conexoes_proton'
    mysql dashboard <"$raiz/src/Banco/conexoes_proton.sql"
    mysql dashboard <"$stubs/nuvem.sql"
}

para() {
    if [ -s "$pgdados/PG_VERSION" ] && comopg "$pgbin/pg_ctl" -D "$pgdados" status >/dev/null; then
        comopg "$pgbin/pg_ctl" -D "$pgdados" -m fast -w stop
    fi
    if mariadb-admin --no-defaults --socket="$mysock" -u root ping >/dev/null 2>&1; then
        mariadb-admin --no-defaults --socket="$mysock" -u root shutdown
    fi
}

case "${1:-}" in
    start) inicia_pg; inicia_mariadb ;;
    stop) para ;;
    *) echo "uso: $0 start|stop"; exit 2 ;;
esac
