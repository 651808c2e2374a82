#!/usr/bin/env bash
# Builds everything, starts the SQL Server stand-in with the schema on 127.0.0.1:11433 (App.config's port),
# runs every test under Xvfb, then stops the stand-in.
set -eu
cd "$(dirname "$0")/.."
dotnet build CargoCare.sln
log=$(mktemp)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 11433 src/FIN2003/RA_BL_CS/CargoCareJob/CargoCareSchema.sql > "$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$log"' EXIT
for i in $(seq 60); do grep -q listening "$log" && break; kill -0 $server || { cat "$log"; exit 1; }; sleep 0.5; done
xvfb-run -a dotnet test tests/CargoCare.Tests/CargoCare.Tests.csproj --no-build
