#!/bin/bash
# Installs what is missing, starts the services the tests use on 127.0.0.1 and runs all tests.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive MONO_IOMAP=all
packages="mono-devel libgdiplus xvfb xauth mariadb-server postgresql unixodbc odbc-mdbtools"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -q && apt-get install -y -q $missing
fi
# SQL steps: MariaDB and PostgreSQL on 127.0.0.1, database littest, user lit (password lit)
mysqladmin ping >/dev/null 2>&1 || service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS littest; CREATE USER IF NOT EXISTS 'lit'@'localhost' IDENTIFIED BY 'lit';
  CREATE USER IF NOT EXISTS 'lit'@'127.0.0.1' IDENTIFIED BY 'lit'; GRANT ALL ON littest.* TO 'lit'@'localhost', 'lit'@'127.0.0.1';"
pg_lsclusters -h | grep -q online || service postgresql start
psql_su() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(psql_su "SELECT 1 FROM pg_roles WHERE rolname='lit'")" = 1 ] || psql_su "CREATE USER lit PASSWORD 'lit'"
[ "$(psql_su "SELECT 1 FROM pg_database WHERE datname='littest'")" = 1 ] || psql_su "CREATE DATABASE littest OWNER lit"
tests/mail-servers.sh
dotnet build lit.sln
xvfb-run -a dotnet test lit.sln --no-build --blame-hang-timeout 5m
