#!/bin/bash
# Starts GarneRen.WebUtils' own test site (018: Global.asax.cs, default route Pruebas/Index, Web API api/{controller}/{action})
# at http://127.0.0.1:5103/ under the IIS stand-in (stubs/AspNetHost), with what Web.config names: the WebUtils database
# on the SQL Server stand-in (127.0.0.1:14330; data kept in webutils-datos/ at the repository root, created from
# sql/WebUtils.sql on first use) and the Login API stand-in (stubs/LoginApi, 127.0.0.1:5091) that its WebUtilsLogin
# controller calls. The data and the stand-ins' logs stay outside the site: a change under its bin/ restarts it.
# Run from the repository root after building: bash GarneRen.WebUtils/iniciar.sh   (Ctrl+C stops all)
set -e
cd "$(dirname "$0")"
mkdir -p ../webutils-datos
procesos=()
trap 'kill "${procesos[@]}" 2>/dev/null' EXIT
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data ../webutils-datos --script WebUtils=sql/WebUtils.sql > ../webutils-datos/sqlserver.log 2>&1 &
procesos+=($!)
mono ../stubs/LoginApi/bin/Debug/LoginApi.exe --port 5091 > ../webutils-datos/loginapi.log 2>&1 &
procesos+=($!)
for i in $(seq 1 120); do grep -q "listening on" ../webutils-datos/sqlserver.log && break; sleep 1; done
LANG=es_AR.UTF-8 mono ../stubs/AspNetHost/bin/Debug/AspNetHost.exe --dir . --port 5103
