#!/bin/bash
# Starts Zaltano 4 (040) under Xvfb with what it needs: the MongoDB stand-in (stubs/MongoDb, 127.0.0.1:27117, in memory)
# and, on it, the Zaltano "mongo" API stand-in (stubs/ZaltanoApi, 127.0.0.1:5090, as App.config's UrlBaseMongo says), which
# assembles the items on the SQL Server stand-in (stubs/SqlServer, 127.0.0.1:14330, 035's sql/ArmadoItems.sql).
# Users prueba/prueba (two companies) and operador/operador (stubs/ZaltanoApi/usuarios.json). The API loads the generic
# data (subregímenes, aduanas, monedas, países, unidades, NCM and suffixes) from Privenex.ZaltanoMongo.DA/datos.
# Run from the repository root after building: bash Privenex.Zaltano4/iniciar.sh   (closing the program stops all)
# With a display already at hand (DISPLAY set), SIN_XVFB=1 shows the window there instead.
set -e
cd "$(dirname "$0")"
mkdir -p bin
mono ../stubs/MongoDb/bin/Debug/MongoDb.exe 27117 > bin/mongodb.log 2>&1 &
mongo=$!
# The AFIP site stand-in serves the exchange rates (App.config's UrlDivisas, 127.0.0.1:5092/api/divisas).
mono ../stubs/AfipSite/bin/Debug/AfipSite.exe 5092 ../stubs/AfipSite/bin/Debug/afip-datos.xml bin/afip > bin/afipsite.log 2>&1 &
afip=$!
rm -rf bin/datos-armado
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data bin/datos-armado --script ArmadoItems=../Privenex.Zaltano4.DA/sql/ArmadoItems.sql > bin/sqlserver.log 2>&1 &
sql=$!
trap 'kill $api $sql $mongo $afip 2>/dev/null' EXIT
for i in $(seq 1 120); do grep -q "listening on" bin/sqlserver.log && break; sleep 1; done
mono ../stubs/ZaltanoApi/bin/Debug/ZaltanoApi.exe --port 5090 --mongo "mongodb://127.0.0.1:27117/?directConnection=true" --datos datos \
    --sql "Data Source=127.0.0.1,14330;Initial Catalog=ArmadoItems;User ID=sa;Password=x;Encrypt=false" --divisas http://127.0.0.1:5092/api/divisas > bin/zaltanoapi.log 2>&1 &
api=$!
for i in $(seq 1 120); do grep -q "listening on" bin/zaltanoapi.log && break; sleep 1; done
cd bin/Debug
if [ -n "$SIN_XVFB" ]; then LANG=es_AR.UTF-8 mono Privenex.Zaltano4.exe; else LANG=es_AR.UTF-8 xvfb-run -a mono Privenex.Zaltano4.exe; fi
