#!/bin/bash
# Starts the Coordinador API (003) at http://127.0.0.1:5101/ (routes api/Token/*, api/Session/*, api/File/*) under the
# IIS stand-in (stubs/AspNetHost), with the Coordinador database on the SQL Server stand-in (127.0.0.1:14330, as
# Web.config says; data and log kept in coordinador-datos/ at the repository root, outside the site, whose bin/ ASP.NET
# watches; created from 042's sql/Coordinador.sql on first use).
# Run from the repository root after building: bash Privenex.Coordinador.Api/iniciar.sh   (Ctrl+C stops both)
set -e
cd "$(dirname "$0")"
mkdir -p ../coordinador-datos
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data ../coordinador-datos --script Coordinador=../Privenex.VMService/sql/Coordinador.sql > ../coordinador-datos/sqlserver.log 2>&1 &
servidor=$!
trap 'kill $servidor $sitio 2>/dev/null' EXIT
for i in $(seq 1 120); do grep -q "listening on" ../coordinador-datos/sqlserver.log && break; sleep 1; done
LANG=es_AR.UTF-8 mono ../stubs/AspNetHost/bin/Debug/AspNetHost.exe --dir . --port 5101 &
sitio=$!
wait $sitio
