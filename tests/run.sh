#!/bin/bash
# Builds src/, the stand-ins of stubs/ and the tests, then runs every test under Mono against
# the stand-in box.
set -eo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/stubs/smartkey-box.sh" build
dotnet build "$root/tests/SmartKeyTool.Tests.csproj" -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
cd "$root/tests/bin/Debug/net48"
# The runner sits beside the tests, so the program's folder (where Configure.dat is kept) is this one.
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/* .
# Windows run on a virtual X display; the program's own trace lines (start write::, enter,
# exit ...) are left out of the log.
LD_PRELOAD="$root/stubs/bin/libserialshim.so" LD_LIBRARY_PATH="$root/stubs/bin" SMARTKEY_STUBS="$root/stubs" \
    xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe SmartKeyTool.Tests.dll -noappdomain \
    | grep -v -E '^(start write|start read|finish read)::|^enter [0-9]+$|^exit$'
