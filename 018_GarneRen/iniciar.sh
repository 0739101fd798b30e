#!/bin/bash
# Starts GarneRen.WebUtils' own test site (018: Global.asax.cs, default route Pruebas/Index, Web API api/{controller}/{action})
# at http://127.0.0.1:5103/ under the IIS stand-in (stubs/AspNetHost), with what Web.config names: the WebUtils database
# on the SQL Server stand-in (127.0.0.1:14330; data kept in bin/datos-webutils, created from sql/WebUtils.sql on first
# use) and the Login API stand-in (stubs/LoginApi, 127.0.0.1:5091) that its WebUtilsLogin controller calls.
# Run from the repository root after building: bash 018_GarneRen/iniciar.sh   (Ctrl+C stops all)
set -e
cd "$(dirname "$0")"
mkdir -p bin
procesos=()
trap 'kill "${procesos[@]}" 2>/dev/null' EXIT
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data bin/datos-webutils --script WebUtils=sql/WebUtils.sql > bin/sqlserver.log 2>&1 &
procesos+=($!)
mono ../stubs/LoginApi/bin/Debug/LoginApi.exe --port 5091 > bin/loginapi.log 2>&1 &
procesos+=($!)
for i in $(seq 1 120); do grep -q "listening on" bin/sqlserver.log && break; sleep 1; done
LANG=es_AR.UTF-8 mono ../stubs/AspNetHost/bin/Debug/AspNetHost.exe --dir . --port 5103
