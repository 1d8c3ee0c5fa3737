#!/usr/bin/env bash
# Stand-in servers: SQL Server and Oracle cannot be had here, so PostgreSQL stands in for SQL
# Server (catalog: sqlserver.sql) and MariaDB in Oracle mode for Oracle (dictionary: oracle.sql).
# Starts both anew on 127.0.0.1 with their data under $MIRINIX_SERVERS and prints the
# connection strings. Run as root.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${MIRINIX_SERVERS:-/tmp/mirinix-servers}
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)

# What an earlier run left running is stopped first.
if [ -f "$dir/pg/postmaster.pid" ]; then su postgres -s /bin/sh -c "'$pgbin/pg_ctl' -D '$dir/pg' -m fast -w stop" >/dev/null || true; fi
if [ -f "$dir/maria.pid" ]; then mariadb-admin --no-defaults --socket="$dir/maria.sock" -uroot shutdown || true; fi
rm -rf "$dir"
mkdir -p "$dir"
chown postgres "$dir"

su postgres -s /bin/sh -c "'$pgbin/initdb' -D '$dir/pg' -A trust -U postgres" >/dev/null
su postgres -s /bin/sh -c "'$pgbin/pg_ctl' -D '$dir/pg' -o '-h 127.0.0.1 -p 15432 -k $dir' -l '$dir/pg.log' -w start" >/dev/null
psql -h 127.0.0.1 -p 15432 -U postgres -qc "CREATE DATABASE miri_source"
psql -h 127.0.0.1 -p 15432 -U postgres -d miri_source -q -v ON_ERROR_STOP=1 -f "$here/sqlserver.sql"

maria="--no-defaults --datadir=$dir/maria --lower-case-table-names=1 --user=root --character-set-server=utf8mb4"
mariadb-install-db $maria --auth-root-authentication-method=socket >/dev/null
setsid mariadbd $maria --bind-address=127.0.0.1 --port=13306 --skip-name-resolve --socket="$dir/maria.sock" \
    --pid-file="$dir/maria.pid" --log-error="$dir/maria.log" \
    --sql-mode=ORACLE,NO_BACKSLASH_ESCAPES,EMPTY_STRING_IS_NULL </dev/null >/dev/null 2>&1 &
for i in $(seq 150); do
    mariadb-admin --no-defaults --socket="$dir/maria.sock" -uroot ping >/dev/null 2>&1 && break
    sleep 0.2
done
mariadb --no-defaults --socket="$dir/maria.sock" -uroot -e "CREATE DATABASE miri_target;
    CREATE USER miri@'127.0.0.1' IDENTIFIED BY 'miri'; GRANT ALL ON miri_target.* TO miri@'127.0.0.1';"
mariadb --no-defaults --socket="$dir/maria.sock" -uroot miri_target < "$here/oracle.sql"

echo "SQL Server: Host=127.0.0.1;Port=15432;Username=postgres;Database=miri_source"
echo "Oracle: Server=127.0.0.1;Port=13306;User ID=miri;Password=miri;Database=miri_target"
echo "Oracle database name: miri_target"
