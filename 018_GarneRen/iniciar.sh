#!/bin/bash
# Starts GarneRen.WebUtils' own test site (018: Global.asax.cs, default route Pruebas/Index, Web API api/{controller}/{action})
# at http://127.0.0.1:5103/ under the IIS stand-in (stubs/AspNetHost), with the Login API stand-in (stubs/LoginApi,
# 127.0.0.1:5091) that its WebUtilsLogin controller calls, as Web.config says.
# Run from the repository root after building: bash 018_GarneRen/iniciar.sh   (Ctrl+C stops both)
set -e
cd "$(dirname "$0")"
mono ../stubs/LoginApi/bin/Debug/LoginApi.exe --port 5091 > bin/loginapi.log 2>&1 &
loginapi=$!
trap 'kill $loginapi' EXIT
mono ../stubs/AspNetHost/bin/Debug/AspNetHost.exe --dir . --port 5103
