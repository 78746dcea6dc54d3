#!/bin/bash
# Installs what is missing, then starts PostgreSQL with the om database, the SMTP server, the Mono host and nginx.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-fastcgi-server4 nginx-light postgresql odbc-postgresql libodbc2 curl"
dpkg -s $PACKAGES > /dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES; }
pg_ctlcluster 15 main start 2> /dev/null || true
if ! su postgres -c "psql -Atc \"SELECT 1 FROM pg_database WHERE datname = 'om'\"" | grep -q 1
then
    su postgres -c "psql -c \"CREATE ROLE om LOGIN PASSWORD 'om'\" && createdb -O om om"
    PGPASSWORD=om psql -q -h 127.0.0.1 -U om om -f db/OM.sql
fi
mkdir -p src/FastTrackMUCNet/App_Data
pgrep -f "smtpd -n" > /dev/null || nohup python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 >> smtp.log 2>&1 &
pgrep -f fastcgi-mono-server4 > /dev/null || nohup fastcgi-mono-server4 /applications=/:"$PWD/src/FastTrackMUCNet" /socket=tcp:127.0.0.1:9000 >> fastcgi.log 2>&1 &
nginx -p "$PWD" -c nginx.conf -s reload 2> /dev/null || nginx -p "$PWD" -c nginx.conf
