#!/usr/bin/env bash
# Starts Proceso Evritra (033) with the stand-ins it needs, after `dotnet build Privenex.sln`:
#   SQL Server (stubs/SqlServer, port 14330): INTERNOS (025's sql/Internos.sql, with the sample catalogue and tariff
#   data of tests/Privenex.ProcesoEvritra.Tests/sql/DatosInternos.sql) plus the Evritra tables installed by 027
#   (InstaladorSql), PRIVENEX2000 (JBA internos: Privenex.LibreriaProcesoEvritra/sql/Privenex2000.sql and the sample
#   interno of DatosPrivenex2000.sql) and PROCESOXML (HISTORIAL, 025's sql/Historial.sql);
#   the Evritra XML web service (stubs/EvritraApi, port 5094, also serving the update feed) and Evritra's FTP
#   (stubs/ServidorFtp, port 2121).
# Usage: Privenex.ProcesoEvritra/iniciar.sh [working folder, default ./evritra-datos]
# XML files copied into <working folder>/ftp/entrada are received by the web service; CUSRES files go to
# <working folder>/CUSRES and are uploaded to <working folder>/ftp.
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
datos="$(mkdir -p "${1:-evritra-datos}" && cd "${1:-evritra-datos}" && pwd)"
mkdir -p "$datos/CUSRES" "$datos/ftp/entrada"
# Mono reads "/api/..." as a file path unless told to read relative URLs as .NET does (Flurl in WebServices).
export MONO_IOMAP=all MONO_URI_DOTNETRELATIVEORABSOLUTE=true
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
pruebas="$raiz/tests/Privenex.ProcesoEvritra.Tests/sql"
mono "$raiz/stubs/SqlServer/bin/Debug/SqlServer.exe" --port 14330 --data "$datos/sql" \
  --script "INTERNOS=$raiz/Privenex.LibProcesoSelderix/sql/Internos.sql" --script "INTERNOS=$pruebas/DatosInternos.sql" \
  --script "PRIVENEX2000=$raiz/Privenex.LibreriaProcesoEvritra/sql/Privenex2000.sql" \
  --script "PRIVENEX2000=$pruebas/DatosPrivenex2000.sql" \
  --script "PROCESOXML=$raiz/Privenex.LibProcesoSelderix/sql/Historial.sql" &
pids+=($!)
for i in $(seq 1 120); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 1; done
(cd "$raiz/InstaladorSql/bin/Debug" && LANG=es_AR.UTF-8 mono InstaladorSql.exe)
(cd "$datos" && exec mono "$raiz/stubs/EvritraApi/bin/Debug/EvritraApi.exe" > "$datos/evritraapi.log" 2>&1) &
pids+=($!)
for i in $(seq 1 120); do grep -q "listening on" "$datos/evritraapi.log" && break; sleep 1; done
mono "$raiz/stubs/ServidorFtp/bin/Debug/ServidorFtp.exe" 2121 "$datos/ftp" &
pids+=($!)
cd "$datos"
LANG=es_AR.UTF-8 mono "$raiz/Privenex.ProcesoEvritra/bin/Debug/Privenex.ProcesoEvritra.exe"
