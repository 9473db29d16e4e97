# Sourced by test.sh and start.sh: starts what the installer talks to on this machine.

wait_port() {
    for _ in $(seq 1 150); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.2
    done
    echo "nothing answers on port $1" >&2
    return 1
}

# PostgreSQL, started where it is down, with a login role for the installer's database check.
start_postgres() {
    read -r version cluster port status _ < <(pg_lsclusters -h | head -n 1)
    if [ "$status" != "online" ]; then
        pg_ctlcluster "$version" "$cluster" start || return 1
    fi
    export RENLEREN_PG_PORT=$port RENLEREN_PG_USER=renleren RENLEREN_PG_PASSWORD=renleren
    su postgres -c "psql -q -p $port" <<'SQL'
DO $$BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'renleren') THEN
    CREATE ROLE renleren LOGIN CREATEDB PASSWORD 'renleren';
  END IF;
END$$;
SQL
}

# The Installation Service and download provider stand-ins (stubs/), unless they already run.
# Sets STUBS_PID when it starts them.
start_stubs() {
    STUBS_PID=
    if (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; then return 0; fi
    (cd stubs/bin/Debug/net48 && exec mono RENLEREN.Stubs.exe --iis-version 10.0) &
    STUBS_PID=$!
    wait_port 8735
}

# Windows-style folders, with the trailing backslash that Mono's Path.Combine needs, for the
# installer's Program Files (see README).
program_files() {
    local base=$1
    mkdir -p "$base/pf64" "$base/pf32"
    export ProgramW6432="$(tr / '\\' <<<"$base/pf64/")"
    PROGRAM_FILES_X86="$(tr / '\\' <<<"$base/pf32/")"
}

export MONO_IOMAP=all
