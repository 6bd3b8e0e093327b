#!/usr/bin/env bash
# Brings the site up on http://127.0.0.1:8080/ after `dotnet build GPSGame.sln`: creates
# site/App_Data/GpsDB.sdf from GOGServer's schema when it is missing, then starts fastcgi-mono-server4
# on 127.0.0.1:9000 and nginx with nginx.conf beside this file.
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/site/App_Data"
[ -f "$here/site/App_Data/GpsDB.sdf" ] || sqlite3 "$here/site/App_Data/GpsDB.sdf" < "$here/../GOGServer/GpsDB.sql"
MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$here/site" /socket=tcp:127.0.0.1:9000 > /tmp/norsavex-fastcgi.log 2>&1 &
nginx -p "$here/" -c nginx.conf
