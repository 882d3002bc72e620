#!/usr/bin/env bash
# Builds everything, starts the document server stand-in on 127.0.0.1 with a fresh copy of its seed data,
# and starts the Word stand-in with the add-in on the current DISPLAY. Ends the server when Word closes.
set -eu
cd "$(dirname "$0")"
port="${PORT:-5080}"
dotnet build ZenreVex.sln -v quiet -nologo
dotnet stubs/DocumentServer/bin/Debug/net10.0/DocumentServer.dll "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
echo "Document server: http://127.0.0.1:$port/  user: anna  password: geheim"
mono stubs/Word/bin/Debug/net48/Word.exe
