#!/usr/bin/env bash
# STAND-IN for the SQL Server that SkladovaEvidence expects: starts Debian's PostgreSQL, makes a
# role for the OS user (which then gets in through the socket without a password, as Integrated
# Security does) and loads src/SkladovaEvidence.sql into a new database; an existing database is
# left as it is. Run as root.   Use: bash stubs/init-db.sh [database]   (default: skladova)
set -e
db=${1:-skladova}
schema=$(cd "$(dirname "$0")/../src" && pwd)/SkladovaEvidence.sql
ver=$(ls /etc/postgresql | sort -n | tail -n 1)
pg_ctlcluster "$ver" main status >/dev/null || pg_ctlcluster "$ver" main start
for i in $(seq 30); do pg_isready -q && break; sleep 1; done
me=$(id -un)
runuser -u postgres -- psql -d postgres -tAc "select 1 from pg_roles where rolname = '$me'" | grep -q 1 \
  || runuser -u postgres -- createuser -s "$me"
if ! psql -d postgres -tAc "select 1 from pg_database where datname = '$db'" | grep -q 1; then
  createdb -E UTF8 -T template0 "$db"
  psql -q -v ON_ERROR_STOP=1 -d "$db" -f "$schema"
fi
