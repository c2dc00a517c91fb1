#!/usr/bin/env bash
# Builds everything, starts the BelveLia web service replacement on 127.0.0.1, then BelveLia.exe
# under Mono from the working folder run/ (which holds config/ and BelveLia.log), pointed at it.
set -euo pipefail
cd "$(dirname "$0")"
port=${BELVELIA_PORT:-5080}
dotnet build BelveLia.slnx -nologo -clp:ErrorsOnly >/dev/null
cc -O2 -o stubs/SoTGame/SoTGame stubs/SoTGame/SoTGame.c
mkdir -p run/config
mono stubs/LobbyService/bin/Debug/net48/LobbyService.exe "$port" > run/LobbyService.log 2>&1 &
service=$!
trap 'kill $service' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do sleep 0.2; done
export BELVELIA_API_BASE_URL="http://127.0.0.1:$port/{0}/api/v2/" MONO_IOMAP=all PATH="$PWD/stubs/WindowsTools:$PATH"
cd run
mono ../001_BelveLia/bin/Debug/net48/BelveLia.exe
