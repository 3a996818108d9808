#!/bin/sh
# Builds into src/bin, starts MariaDB, FastCGI and nginx, waits for the page.
cd "$(dirname "$0")"
dotnet build -o src/bin || exit 1
service mariadb start && mysql < db/schema.sql || exit 1
pgrep -f fastcgi-mono-server4 >/dev/null || fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 >/dev/null 2>&1 &
pgrep -f nginx.conf >/dev/null || nginx -p "$PWD" -c nginx.conf >/dev/null 2>&1
until curl -sfo /dev/null http://127.0.0.1:8080/Report_MIS_Invoice.aspx; do sleep 1; done
