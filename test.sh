#!/usr/bin/env bash
# Builds everything and runs all tests. Starts what the tests use (an FTP server on loopback)
# and stops it again. Needs the Debian packages named in README.md.
set -uo pipefail
cd "$(dirname "$0")"

dotnet build RENLEREN.slnx -nologo -v q || exit 1

work=$(mktemp -d)
pids=()
cleanup() {
    for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null; done
    wait 2>/dev/null
    rm -rf "$work"
}
trap cleanup EXIT

free_port() {
    /usr/bin/python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'
}

wait_port() {
    for _ in $(seq 1 100); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.2
    done
    echo "nothing answers on port $1" >&2
    return 1
}

# FTP server for FtpHelper's tests
export RENLEREN_FTP_PORT=$(free_port)
mkdir -p "$work/ftp"
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$RENLEREN_FTP_PORT" -w -d "$work/ftp" -u renleren -P secret >"$work/ftp.log" 2>&1 &
pids+=($!)
wait_port "$RENLEREN_FTP_PORT" || exit 1

mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/RENLEREN.Tests.dll -noshadow
