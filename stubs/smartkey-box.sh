#!/bin/bash
# Builds the stand-ins of stubs/ and starts or stops the stand-in Smart Key box.
#   stubs/smartkey-box.sh build
#   stubs/smartkey-box.sh start DIR [key=value ...]   the box's port becomes the link DIR/COM<n>
#   stubs/smartkey-box.sh stop DIR
# n is FTD2XX_COM_PORT (default 9), the number the FTD2XX stand-in reports. The box keeps what
# it stores for the tests in DIR. Settings: see the top of SmartKeyBox/Box.cs.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
port="COM${FTD2XX_COM_PORT:-9}"

build()
{
    mkdir -p "$stubs/bin"
    gcc -shared -fPIC -O2 -o "$stubs/bin/libFTD2XX.so" "$stubs/ftd2xx.c"
    gcc -shared -fPIC -O2 -o "$stubs/bin/libserialshim.so" "$stubs/serialshim.c" -ldl
    mcs -nologo -out:"$stubs/bin/SmartKeyBox.exe" "$stubs"/SmartKeyBox/*.cs
}

wait_for()
{
    for i in $(seq 100); do
        [ -e "$1" ] && return 0
        sleep 0.05
    done
    echo "smartkey-box: $1 did not appear" >&2
    return 1
}

start()
{
    local dir=$1
    shift
    mkdir -p "$dir"
    rm -f "$dir/ready"
    socat pty,raw,echo=0,link="$dir/$port" pty,raw,echo=0,link="$dir/box" &
    echo $! > "$dir/socat.pid"
    wait_for "$dir/box"
    mono "$stubs/bin/SmartKeyBox.exe" "$dir/box" "$dir" "$@" &
    echo $! > "$dir/box.pid"
    wait_for "$dir/ready"
}

stop()
{
    local dir=$1
    for name in box socat; do
        if [ -f "$dir/$name.pid" ]; then
            kill "$(cat "$dir/$name.pid")" 2>/dev/null || true
            rm -f "$dir/$name.pid"
        fi
    done
}

case "$1" in
    build) build ;;
    start) shift; start "$@" ;;
    stop) stop "$2" ;;
    *) echo "usage: $0 build | start DIR [key=value ...] | stop DIR" >&2; exit 2 ;;
esac
