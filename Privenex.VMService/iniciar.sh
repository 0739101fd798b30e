#!/bin/bash
# Runs one cycle of the VM service (Privenex.VMService.exe, as Task Scheduler would) against the Coordinador database
# on the SQL Server stand-in (127.0.0.1:14330, as App.config says; data kept in bin/datos-coordinador, created from
# sql/Coordinador.sql on first use) and the Hyper-V stand-in (machine states in bin/Debug/hyperv-estado.txt).
# Run from the repository root after building: bash Privenex.VMService/iniciar.sh
set -e
cd "$(dirname "$0")"
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data bin/datos-coordinador --script Coordinador=sql/Coordinador.sql > bin/sqlserver.log 2>&1 &
servidor=$!
trap 'kill $servidor' EXIT
for i in $(seq 1 120); do grep -q "listening on" bin/sqlserver.log && break; sleep 1; done
LANG=es_AR.UTF-8 mono bin/Debug/Privenex.VMService.exe
