#!/bin/bash
# Loads the database, builds the site and serves it on http://127.0.0.1:8080/ (nginx + fastcgi-mono-server4).
# "bash run.sh test" then runs the tests against it.
set -e
cd "$(dirname "$0")"
site=$PWD/src/Mvc3Demo
pg_ctlcluster 15 main start 2>/dev/null || true
su postgres -c "psql -qc \"CREATE ROLE northwnd LOGIN PASSWORD 'northwnd'\"" 2>/dev/null || true
su postgres -c "createdb -O northwnd NORTHWND" 2>/dev/null || true
PGPASSWORD=northwnd PGOPTIONS=--client-min-messages=warning psql -q -h 127.0.0.1 -U northwnd -d NORTHWND -v ON_ERROR_STOP=1 -f "$site/App_Data/NORTHWND.sql"
dotnet build tests
pkill -f fastcgi-mono-server4 || true
nginx -s stop -p "$site/" -c "$PWD/nginx.conf" 2>/dev/null || true
setsid fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 > /tmp/mvc3demo-fastcgi.log 2>&1 < /dev/null &
nginx -p "$site/" -c "$PWD/nginx.conf" >> /tmp/mvc3demo-fastcgi.log 2>&1
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/ && break; sleep 2; done
echo "Site: http://127.0.0.1:8080/"
if [ "$1" = test ]; then dotnet test tests; fi
