#!/bin/bash
# Installs what is missing and starts the database, mail, Mono and nginx.
set -e
cd "$(dirname "$0")"
P="mono-fastcgi-server4 nginx-light postgresql odbc-postgresql libodbc2 curl"
dpkg -s $P &> /dev/null || { apt-get update && apt-get install -y $P; }
pg_ctlcluster 15 main start &> /dev/null || true
su postgres -c "psql -lqt" | grep -qw om || { su postgres -c "psql -c \"CREATE ROLE om LOGIN PASSWORD 'om'\" && createdb -O om om"; PGPASSWORD=om psql -h 127.0.0.1 -U om om -qf db/OM.sql; }
mkdir -p src/FastTrackMUCNet/App_Data
pgrep -f smtpd > /dev/null || nohup python3 -um smtpd -nc DebuggingServer 127.0.0.1:2525 >> smtp.log 2>&1 &
pgrep -f fastcgi-mono > /dev/null || nohup fastcgi-mono-server4 /applications=/:$PWD/src/FastTrackMUCNet /socket=tcp:127.0.0.1:9000 >> fastcgi.log 2>&1 &
nginx -p "$PWD" -c nginx.conf -s reload 2> /dev/null || nginx -p "$PWD" -c nginx.conf
