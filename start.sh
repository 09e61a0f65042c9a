#!/usr/bin/env bash
# Starts the stand-in backend on 127.0.0.1 (web API port 5180, game server 5181), then GarsaTec on
# this terminal with BACKEND_API_URL pointing the library at it; the backend stops when GarsaTec ends.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q stubs/Backend/Backend.csproj
dotnet build -nologo -v q 002_GarsaTec/GarsaTec.csproj
exec 3< <(exec dotnet run --no-build --project stubs/Backend -- 5180 5181)
backend=$!
trap 'kill $backend 2>/dev/null' EXIT
read -r url <&3
echo "stand-in backend: $url"
BACKEND_API_URL="$url" dotnet run --no-build --project 002_GarsaTec
