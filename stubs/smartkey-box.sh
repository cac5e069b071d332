#!/bin/bash
# Builds the stand-ins of stubs/ and starts or stops the stand-in Smart Key box, or runs the
# program against it.
#   stubs/smartkey-box.sh build
#   stubs/smartkey-box.sh start DIR [key=value ...]   the box's port becomes the link DIR/COM<n>
#   stubs/smartkey-box.sh stop DIR
#   stubs/smartkey-box.sh program DIR [key=value ...] [test]
#       builds src/ and the stand-ins, starts the box and runs SmartKeyTool.exe in DIR (the bench
#       test with "test"), under Xvfb when there is no display; the box stops with the program.
# n is FTD2XX_COM_PORT (default 9), the number the FTD2XX stand-in reports. The box keeps what
# it stores for the tests in DIR. Settings: see the top of the files in SmartKeyBox/.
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
    # The real box answers within a few milliseconds, and the program waits little longer
    # (55 ms for an RDM reply): the stand-in runs ahead of other work where it may.
    nice -n -15 socat pty,raw,echo=0,link="$dir/$port" pty,raw,echo=0,link="$dir/box" &
    echo $! > "$dir/socat.pid"
    wait_for "$dir/box"
    nice -n -15 mono "$stubs/bin/SmartKeyBox.exe" "$dir/box" "$dir" "$@" &
    echo $! > "$dir/box.pid"
    wait_for "$dir/ready" || { stop "$dir"; return 1; }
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

program()
{
    local dir=$1 settings=() arguments=()
    shift
    for argument in "$@"; do
        case "$argument" in
            *=*) settings+=("$argument") ;;
            *) arguments+=("$argument") ;;
        esac
    done
    build
    dotnet build "$stubs/../src/SmartKeyTool.csproj" -nologo -v q
    start "$dir" "${settings[@]}"
    trap "stop $(printf %q "$dir")" EXIT
    local display=()
    [ -n "$DISPLAY" ] || display=(xvfb-run -a -s "-screen 0 1280x1024x24")
    (cd "$dir" && LD_PRELOAD="$stubs/bin/libserialshim.so" LD_LIBRARY_PATH="$stubs/bin" \
        "${display[@]}" mono "$stubs/../src/bin/Debug/net48/SmartKeyTool.exe" "${arguments[@]}")
}

case "$1" in
    build) build ;;
    start) shift; start "$@" ;;
    stop) stop "$2" ;;
    program) shift; program "$@" ;;
    *) echo "usage: $0 build | start DIR [key=value ...] | stop DIR | program DIR [key=value ...] [test]" >&2; exit 2 ;;
esac
