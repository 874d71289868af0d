#!/usr/bin/env bash
# Stand-in boards on USB serial port names (no motor-controller board is attached to these machines).
#
# Usage: stubs/run-boards.sh [V2 port [V1 port]]      (defaults: /dev/ttyACM90 /dev/ttyACM91)
#
# For each board it starts a socat pseudo-terminal pair, links the program's end as the port name
# and runs the board stand-in (stubs/BoardStandIn, built by `dotnet build Rentator.sln`) on the
# other end: a V2 board with 3 axes on the first port, a V1 board with 2 axes on the second, both
# with a 12 V supply and 5 V USB. It prints "boards up: ..." once both serve their ports, stays in
# the foreground and on exit, Ctrl-C or SIGTERM stops socat and the stand-ins and removes the links.
# A board that enters the bootloader leaves: its port disappears.
# Programs open the ports with LD_PRELOAD pointing at stubs/ptyshim/libptyshim.so.
here=$(cd "$(dirname "$0")" && pwd)
v2port=${1:-/dev/ttyACM90}
v1port=${2:-/dev/ttyACM91}
exe=$(ls -t "$here"/BoardStandIn/bin/*/net48/BoardStandIn.exe 2>/dev/null | head -1)
[ -n "$exe" ] || { echo "run-boards: BoardStandIn.exe is not built (dotnet build Rentator.sln)" >&2; exit 1; }
for port in "$v2port" "$v1port"; do
    if [ -e "$port" ] || [ -L "$port" ]; then echo "run-boards: $port is in use" >&2; exit 1; fi
done
tmp=$(mktemp -d)
pids=()

cleanup() {
    kill "${pids[@]}" $(cat "$tmp"/pid* 2>/dev/null) 2>/dev/null
    wait
    for port in "$v2port" "$v1port"; do [ -L "$port" ] && rm -f "$port"; done
    rm -rf "$tmp"
}
trap cleanup EXIT
trap 'exit 130' INT
trap 'exit 143' TERM

# start_board PORT VERSION AXES
start_board() {
    local inner="$tmp/board$2" i
    socat pty,raw,echo=0,link="$inner" pty,raw,echo=0,link="$1" &
    local socat_pid=$!
    pids+=($socat_pid)
    for i in $(seq 100); do [ -e "$inner" ] && [ -e "$1" ] && break; sleep 0.1; done
    # The board's port goes away with the stand-in.
    ( mono "$exe" "$2" "$3" "$inner" 12 5 > "$tmp/out$2" & echo $! > "$tmp/pid$2"; wait $!; kill $socat_pid 2>/dev/null ) &
    pids+=($!)
}

start_board "$v2port" 2 3
start_board "$v1port" 1 2
for i in $(seq 200); do [ -s "$tmp/out2" ] && [ -s "$tmp/out1" ] && break; sleep 0.1; done
if ! [ -s "$tmp/out2" ] || ! [ -s "$tmp/out1" ]; then echo "run-boards: the stand-ins did not start" >&2; exit 1; fi
echo "boards up: $v2port (V2, 3 axes), $v1port (V1, 2 axes)"
wait
