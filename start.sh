#!/bin/bash
# Builds WebApp1 and serves it at http://127.0.0.1:8080/_Default.aspx until Ctrl-C
set -e
cd "$(dirname "$0")"
service postgresql start
if ! su postgres -c "psql -lqt" | grep -qw webapp1; then
    su postgres -c "psql -c \"create role webapp1 login password 'webapp1'\"; createdb -O webapp1 webapp1"
    PGPASSWORD=webapp1 psql -h localhost -U webapp1 -f schema.sql
fi
dotnet build src/WebApp1/WebApp1
fastcgi-mono-server4 /applications=/:src/WebApp1/WebApp1 /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -c "$PWD/nginx.conf"
