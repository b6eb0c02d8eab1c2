#!/bin/bash
# Starts MariaDB, loads db/schema.sql afresh and serves the site on http://127.0.0.1:8080/ in the background.
cd "$(dirname "$0")"
service mariadb start >/dev/null
mariadb < db/schema.sql || exit 1
nginx -p "$PWD" -c nginx.conf -s stop &>/dev/null
pkill -f fastcgi-mono-server4
sleep 1
nohup fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 >/tmp/backend-fastcgi.log 2>&1 &
nginx -p "$PWD" -c nginx.conf || exit 1
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Admin/Login.aspx && exit 0; sleep 2; done
echo "the site did not answer" >&2; exit 1
