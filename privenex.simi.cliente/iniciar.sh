#!/bin/bash
# Starts privenex.simi.cliente (029) with the stand-ins its App.config points at: SQL Server (stubs/SqlServer on
# 127.0.0.1:14330; databases PROCESOXML, NCM and AplicacionEnviarPDFLNA kept in bin/datos-simi, created from the schema
# scripts of 025 (Historial.sql), 024 and 022 on first use), the SIMI web service (stubs/SimiService on 5087) and the
# AFIP/mecon site (stubs/AfipSite on 5088, its sample data file). Stops the stand-ins when the program closes.
# Run from the repository root after building (needs a display; under none: xvfb-run -a bash ...):
#   bash privenex.simi.cliente/iniciar.sh
set -e
cd "$(dirname "$0")"
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data bin/datos-simi \
  --script PROCESOXML=../Privenex.LibProcesoSelderix/sql/Historial.sql \
  --script PROCESOXML=../privenex.simi/sql/ProcesoXml.sql --script NCM=../privenex.simi/sql/NCM.sql \
  --script AplicacionEnviarPDFLNA=../privenex.simi.cliente.DA/sql/AplicacionEnviarPDFLNA.sql > bin/sqlserver.log 2>&1 &
servidores=$!
mono ../stubs/SimiService/bin/Debug/SimiService.exe 5087 > bin/simiservice.log 2>&1 &
servidores="$servidores $!"
mono ../stubs/AfipSite/bin/Debug/AfipSite.exe 5088 ../stubs/AfipSite/afip-datos.xml bin/afip-guardado > bin/afipsite.log 2>&1 &
servidores="$servidores $!"
trap 'kill $servidores' EXIT
for i in $(seq 1 120); do grep -q "listening on" bin/sqlserver.log && break; sleep 1; done
cd bin/Debug
LANG=es_AR.UTF-8 mono privenex.simi.cliente.exe
