#!/usr/bin/env bash
# Starts the installer on this machine: the server installation wizard, or with an app id
# (1 RENLEREN Client) the quick install of that desktop app. Starts PostgreSQL where it is down
# and the stand-ins of stubs/, under Xvfb where there is no display.
set -uo pipefail
cd "$(dirname "$0")"
. ./services.sh

dotnet build RENLEREN.slnx -nologo -v q >/dev/null || exit 1
start_postgres || exit 1
start_stubs || exit 1
trap '[ -n "$STUBS_PID" ] && kill $STUBS_PID' EXIT
program_files "${TMPDIR:-/tmp}/renleren-installer"

run=(env "ProgramFiles(x86)=$PROGRAM_FILES_X86" mono src/SetupUI/bin/Debug/net48/RENLEREN.SetupUI.exe "$@")
if [ -z "${DISPLAY:-}" ]; then
    run=(xvfb-run -a -s "-screen 0 1024x768x24" "${run[@]}")
fi
"${run[@]}"
