#!/bin/bash
# Starts the Coordinador web application (Privenex.Coordinador.WebApp: 005's controllers in their host) at
# http://127.0.0.1:5102/WebApp/ (login: /WebApp/Account/Login) under the IIS stand-in (stubs/AspNetHost), with what it
# calls: the Coordinador database on the SQL Server stand-in (127.0.0.1:14330; created from 042's sql/Coordinador.sql
# on first use), the Login API stand-in (stubs/LoginApi, 127.0.0.1:5091) and the Coordinador API (003) at
# http://127.0.0.1:5101/api/, as Web.config says. Their data and logs are kept in coordinador-datos/ at the repository
# root, outside the sites, whose bin/ ASP.NET watches.
# Run from the repository root after building: bash Privenex.Coordinador.WebApp/iniciar.sh   (Ctrl+C stops all)
set -e
cd "$(dirname "$0")"
mkdir -p ../coordinador-datos
procesos=()
trap 'kill "${procesos[@]}" 2>/dev/null' EXIT
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data ../coordinador-datos --script Coordinador=../Privenex.VMService/sql/Coordinador.sql > ../coordinador-datos/sqlserver.log 2>&1 &
procesos+=($!)
mono ../stubs/LoginApi/bin/Debug/LoginApi.exe --port 5091 > ../coordinador-datos/loginapi.log 2>&1 &
procesos+=($!)
for i in $(seq 1 120); do grep -q "listening on" ../coordinador-datos/sqlserver.log && break; sleep 1; done
(cd ../Privenex.Coordinador.Api && LANG=es_AR.UTF-8 exec mono ../stubs/AspNetHost/bin/Debug/AspNetHost.exe --dir . --port 5101) > ../coordinador-datos/coordinadorapi.log 2>&1 &
procesos+=($!)
LANG=es_AR.UTF-8 mono ../stubs/AspNetHost/bin/Debug/AspNetHost.exe --dir . --port 5102 --vpath /WebApp &
procesos+=($!)
wait $!
