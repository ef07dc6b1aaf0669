#!/bin/sh
cd "$(dirname "$0")" && dotnet build -nologo -v q || exit 1
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9088 &
exec nginx -p "$PWD/" -c "$PWD/nginx.conf" -e stderr
