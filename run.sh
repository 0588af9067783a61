#!/usr/bin/env bash
# Builds, tests and starts the project under Mono. Usage:
#   ./run.sh test      build everything, run all tests; last line "N passed, N failed"
#   ./run.sh start     start GManager (the stand-ins' input and the registry data in run/)
#   ./run.sh example   run the C2DPushDraw example
#   ./run.sh gps FILE [COMn]   feed the NMEA lines of FILE to GManager's GPS page on COMn
set -u
cd "$(dirname "$0")"
root=$(pwd)
xunit=$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

# A display: the one given, else a virtual one.
x() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi; }

run=$root/run
bin=$root/002_GManager/bin/Debug/net48

# Puts the stand-ins' input and the registry data the installer writes in run/ when absent, and
# points GManager and the stand-ins at them.
setup() {
    mkdir -p "$run/registry"
    [ -f "$run/device.txt" ] || cp stubs/data/device.txt "$run/"
    [ -f "$run/wmi.txt" ] || cp stubs/data/wmi.txt "$run/"
    [ -d "$run/registry/LocalMachine" ] || cp -r 002_GManager/data/registry/LocalMachine "$run/registry/"
    mkdir -p "$HOME/.mono/registry/CurrentUser"
    cp -rn 002_GManager/data/registry/CurrentUser/. "$HOME/.mono/registry/CurrentUser/"
    export GMANAGER_DEVICE=${GMANAGER_DEVICE:-$run/device.txt} GMANAGER_WMI=${GMANAGER_WMI:-$run/wmi.txt}
    export MONO_REGISTRY_PATH=$run/registry MONO_IOMAP=all PATH=$root/stubs/commands:$PATH LD_LIBRARY_PATH=$bin
}

build() { dotnet build GManager.slnx -v q -nologo "$@" || exit 1; }

case "${1:-}" in
test)
    build
    export LD_LIBRARY_PATH=$bin MONO_IOMAP=all LD_PRELOAD=$bin/libptyioctl.so
    x mono --debug "$xunit" tests/bin/Debug/net48/Tests.dll -noshadow > run-tests.log 2>&1
    unset LD_PRELOAD
    cat run-tests.log
    sum=$(grep -E 'Total: [0-9]+' run-tests.log | tail -1)
    total=$(echo "$sum" | sed -E 's/.*Total: ([0-9]+).*/\1/'); total=${total:-0}
    errors=$(echo "$sum" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); errors=${errors:-1}
    failed=$(echo "$sum" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); failed=${failed:-0}
    skipped=$(echo "$sum" | sed -E 's/.*Skipped: ([0-9]+).*/\1/'); skipped=${skipped:-0}
    failed=$((failed + errors))
    echo "$((total - failed - skipped)) passed, $failed failed"
    [ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
    ;;
start)
    build
    setup
    cd "$run" && LD_PRELOAD=$bin/libptyioctl.so x mono "$bin/GManager.exe"
    ;;
gps)
    mkdir -p "$run"
    file=$(realpath "${2:-stubs/data/gps.nmea}")
    cd "$run" && exec "$root/stubs/commands/gps-feed" "$file" "${3:-COM3}"
    ;;
example)
    build
    x mono 001_C2DPushDraw/example/bin/Debug/net48/Example.exe
    ;;
*)
    echo "usage: $0 test|start|example|gps"; exit 2
    ;;
esac
