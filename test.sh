#!/usr/bin/env bash
# Builds everything and runs all tests. Starts what the tests use (an FTP server, PostgreSQL,
# the stand-ins of stubs/ and Xvfb) and stops what it started. Needs the Debian packages named
# in README.md.
set -uo pipefail
cd "$(dirname "$0")"
. ./services.sh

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

# FTP servers for FtpHelper's tests: one lists in Unix form, the other, on the same folder, in
# the MS-DOS form of Windows servers
export RENLEREN_FTP_PORT=$(free_port) RENLEREN_FTP_DOS_PORT=$(free_port)
mkdir -p "$work/ftp"
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$RENLEREN_FTP_PORT" -w -d "$work/ftp" -u renleren -P secret >"$work/ftp.log" 2>&1 &
pids+=($!)
/usr/bin/python3 tests/Common/dos_listing_ftp.py "$RENLEREN_FTP_DOS_PORT" "$work/ftp" >"$work/ftp-dos.log" 2>&1 &
pids+=($!)
wait_port "$RENLEREN_FTP_PORT" && wait_port "$RENLEREN_FTP_DOS_PORT" || exit 1

start_postgres || exit 1
start_stubs || exit 1
[ -n "$STUBS_PID" ] && pids+=($STUBS_PID)
program_files "$work"

# The tests run in the runner's own domain (Mono runs some thread-pool work of a second domain
# in the first), so the runner is given the tests' configuration: the installer's App.config.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$work/"
cp tests/bin/Debug/net48/RENLEREN.Tests.dll.config "$work/xunit.console.exe.config"

# xvfb-run is a POSIX shell script, which drops a variable named like ProgramFiles(x86)
timeout 900 xvfb-run -a -s "-screen 0 1024x768x24" env "ProgramFiles(x86)=$PROGRAM_FILES_X86" \
    mono "$work/xunit.console.exe" tests/bin/Debug/net48/RENLEREN.Tests.dll -noshadow -noappdomain
