#!/usr/bin/env bash
# ./build.sh test   installs what is missing, builds, starts Xvfb and the stand-ins on a fresh
#                   database, runs the tests and stops what it started.
# ./build.sh start  builds and starts the program under Mono with the stand-ins it needs
#                   (under Xvfb when there is no DISPLAY); the database is kept in run/.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
pids=()
cleanup() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; }
trap cleanup EXIT

install_missing() {
    local missing=()
    command -v mono >/dev/null || missing+=(mono-devel)
    command -v Xvfb >/dev/null || missing+=(xvfb)
    command -v xauth >/dev/null || missing+=(xauth)
    if [ ${#missing[@]} -gt 0 ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
    fi
}

build() {
    dotnet build stubs/SqlServer/SqlServer.csproj -c Release -v q -nologo
    dotnet build stubs/SmsGateway/SmsGateway.csproj -c Release -v q -nologo
    dotnet build "$@" -c Release -v q -nologo
}

# stand_in LOG PROGRAM ARGS...: starts a stand-in of stubs/ on 127.0.0.1 and waits until it listens
stand_in() {
    local log=$1 program=$2; shift 2
    mkdir -p "$(dirname "$log")"
    dotnet "stubs/$program/bin/Release/net10.0/$program.dll" "$@" > "$log" 2>&1 &
    pids+=($!)
    for _ in $(seq 100); do grep -q listening "$log" && return 0; sleep 0.2; done
    cat "$log"; echo "the $program stand-in did not start" >&2; exit 1
}

start_display() {
    if [ -z "${DISPLAY:-}" ]; then
        Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
        pids+=($!)
        export DISPLAY=:97
        sleep 1
    fi
}

case "${1:-}" in
    test)
        install_missing
        build tests/Gardatra.Conto.Tests.csproj
        rm -rf run/test && stand_in run/test/conto.log SqlServer 14331 run/test/conto.db database/Conto.sql
        stand_in run/test/gateway.log SmsGateway 14341 teszt=4321.50
        start_display
        dotnet test tests/Gardatra.Conto.Tests.csproj -c Release --no-build
        ;;
    start)
        install_missing
        build Gardatra.Conto.csproj
        stand_in run/conto.log SqlServer 14330 run/conto.db database/Conto.sql
        stand_in run/gateway.log SmsGateway 14340 demo=12500.00
        start_display
        mono bin/Release/net48/Gardatra.Conto.exe
        ;;
    *)
        echo "usage: ./build.sh test | start" >&2
        exit 2
        ;;
esac
