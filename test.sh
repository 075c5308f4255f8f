#!/usr/bin/env bash
# Builds the suite and runs its tests, as root: installs the Debian packages that are missing,
# starts PostgreSQL (role and database quanora) and the TransServer stand-in, then builds the
# solution and runs the tests under Mono. Exits non-zero when anything fails.
set -eu
cd "$(dirname "$0")"
missing=""
for p in mono-complete postgresql unixodbc odbc-postgresql mono-fastcgi-server4 nginx curl openssl; do
	dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
	apt-get update -q
	DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
until pg_isready -q -h 127.0.0.1; do sleep 0.5; done
psql_admin() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(psql_admin "select 1 from pg_roles where rolname = 'quanora'")" = 1 ] || psql_admin "create role quanora login password 'quanora'"
[ "$(psql_admin "select 1 from pg_database where datname = 'quanora'")" = 1 ] || psql_admin "create database quanora owner quanora"
export MONO_IOMAP=all
export TRANSSERVER_PORT=${TRANSSERVER_PORT:-8090}
dotnet build TranslationSuite.slnx
bash stubs/TransServer/start.sh "$TRANSSERVER_PORT"
dotnet test tests/tests.csproj --no-build
