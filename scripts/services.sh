#!/usr/bin/env bash
# services.sh: the program's database services on this machine.
#
#   bash scripts/services.sh start    start a private MariaDB (when not running), create database
#                                     StoreDB and user sa when new, apply database/*.sql in name order
#                                     (on every start), then start the SQL Server stand-in
#                                     (out/SqlServer/SqlServerStandIn.exe, 127.0.0.1:1433) when 1433 is free
#   bash scripts/services.sh stop     stop the stand-in and MariaDB, only those this script started
#                                     (by their pid files in the data folder)
#   bash scripts/services.sh reset    drop database StoreDB and load it again from database/*.sql
#                                     (starting what is not running)
#   bash scripts/services.sh status   say what runs
#
# Environment:
#   STORE_DB_DIR         data folder (default $HOME/.cache/store-mariadb): MariaDB's files in data/,
#                        my.cnf, socket, pid files and logs (mariadbd.err, standin.log)
#   STORE_MARIADB_PORT   MariaDB's TCP port on 127.0.0.1 (default 3307); passed on to the stand-in
#   STORE_WAIT_SECONDS   how long to wait for a server to answer (default 60)
#   STORE_STANDIN_EXE    the stand-in program (default out/SqlServer/SqlServerStandIn.exe); run as
#                        `mono <exe>` from its folder, with STORE_MARIADB_PORT and STORE_DB_DIR set
#
# Works as root (mariadbd --user=root) and as a plain user, with only Debian's mariadb-server
# installed. Connect by hand: mariadb -h127.0.0.1 -P3307 -usa -pStorePw1 StoreDB
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
DB_DIR="${STORE_DB_DIR:-${HOME:-/tmp}/.cache/store-mariadb}"
PORT="${STORE_MARIADB_PORT:-3307}"
WAIT_SECONDS="${STORE_WAIT_SECONDS:-60}"

DB_NAME="StoreDB"
DB_USER="sa"
DB_PASSWORD="StorePw1"
STANDIN_PORT=1433
STANDIN_EXE="${STORE_STANDIN_EXE:-$ROOT/out/SqlServer/SqlServerStandIn.exe}"

DATA="$DB_DIR/data"
CNF="$DB_DIR/my.cnf"
SOCK="$DB_DIR/mariadb.sock"
MDB_PID="$DB_DIR/mariadbd.pid"            # written by mariadbd itself
MDB_LAUNCH_PID="$DB_DIR/mariadbd.launch.pid"
MDB_ERR="$DB_DIR/mariadbd.err"
MDB_OUT="$DB_DIR/mariadbd.out"
STANDIN_PID="$DB_DIR/standin.pid"
STANDIN_LOG="$DB_DIR/standin.log"
LOCK="$DB_DIR/services.lock"

say() { echo "services.sh: $*"; }
die() { echo "services.sh: error: $*" >&2; exit 1; }

usage() {
    echo "usage: $0 start|stop|reset|status" >&2
    exit 2
}

# A unix socket path must stay under about 107 bytes.
if [ "${#SOCK}" -gt 100 ]; then
    SOCK="/tmp/store-mariadb-$(printf '%s' "$DB_DIR" | md5sum | cut -c1-12).sock"
fi

# ------------------------------------------------------------------------------------------------
# helpers
# ------------------------------------------------------------------------------------------------

# pid_alive PID: the process exists.
pid_alive() { [ -n "${1:-}" ] && kill -0 "$1" 2>/dev/null; }

# pid_cmdline_has PID TEXT: the process's command line contains TEXT.
pid_cmdline_has() {
    [ -r "/proc/$1/cmdline" ] && tr '\0' ' ' <"/proc/$1/cmdline" 2>/dev/null | grep -qF -- "$2"
}

# port_listening PORT: something listens on that TCP port on this machine.
port_listening() {
    if command -v ss >/dev/null 2>&1; then
        ss -Hltn "sport = :$1" 2>/dev/null | grep -q .
    else
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null
    fi
}

# The pid of the MariaDB this script started, if it runs.
mariadb_pid() {
    local pid
    pid="$(cat "$MDB_PID" 2>/dev/null || true)"
    if pid_alive "$pid" && pid_cmdline_has "$pid" "--defaults-file=$CNF"; then
        echo "$pid"
        return 0
    fi
    pid="$(cat "$MDB_LAUNCH_PID" 2>/dev/null || true)"
    if pid_alive "$pid" && pid_cmdline_has "$pid" "--defaults-file=$CNF"; then
        echo "$pid"
        return 0
    fi
    return 1
}

# The pid of the stand-in this script started, if it runs.
standin_pid() {
    local pid
    pid="$(cat "$STANDIN_PID" 2>/dev/null || true)"
    if pid_alive "$pid" && pid_cmdline_has "$pid" "SqlServerStandIn"; then
        echo "$pid"
        return 0
    fi
    return 1
}

mariadb_ping() { mariadb-admin --defaults-file="$CNF" ping >/dev/null 2>&1; }

# mysql client as root over the private socket; extra arguments follow.
mdb() {
    mariadb --defaults-file="$CNF" --default-character-set=utf8mb4 \
        --init-command="SET sql_mode='NO_ENGINE_SUBSTITUTION'" "$@"
}

# wait_for SECONDS PID CHECK...: run CHECK until it succeeds; fail when PID dies or time runs out.
wait_for() {
    local seconds="$1" pid="$2"
    shift 2
    local deadline=$((SECONDS + seconds))
    while ! "$@"; do
        if [ -n "$pid" ] && ! pid_alive "$pid"; then
            return 1
        fi
        if [ "$SECONDS" -ge "$deadline" ]; then
            return 1
        fi
        sleep 0.25
    done
}

write_cnf() {
    local user_line=""
    if [ "$(id -u)" = 0 ]; then
        user_line="user=root"
    fi
    cat >"$CNF.tmp" <<EOF
# Written by scripts/services.sh on every start; edits are lost.
[client]
socket=$SOCK
user=root
default-character-set=utf8mb4

[mysqld]
$user_line
datadir=$DATA
socket=$SOCK
port=$PORT
bind-address=127.0.0.1
pid-file=$MDB_PID
log-error=$MDB_ERR
skip-name-resolve
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
# The program is lax ('' into int columns, columns without values): no STRICT_* modes.
sql_mode=NO_ENGINE_SUBSTITUTION
max_allowed_packet=64M
EOF
    mv -f "$CNF.tmp" "$CNF"
}

# ------------------------------------------------------------------------------------------------
# MariaDB
# ------------------------------------------------------------------------------------------------

start_mariadb() {
    command -v mariadbd >/dev/null 2>&1 || [ -x /usr/sbin/mariadbd ] ||
        die "mariadbd not found (apt-get install mariadb-server)"
    local mariadbd_bin
    mariadbd_bin="$(command -v mariadbd 2>/dev/null || echo /usr/sbin/mariadbd)"

    local pid
    if pid="$(mariadb_pid)"; then
        if mariadb_ping; then
            say "MariaDB already running (pid $pid, port $PORT, data $DATA)"
            return 0
        fi
        say "MariaDB (pid $pid) does not answer yet; waiting"
        wait_for "$WAIT_SECONDS" "$pid" mariadb_ping ||
            die "MariaDB (pid $pid) does not answer; see $MDB_ERR"
        return 0
    fi
    rm -f "$MDB_LAUNCH_PID"

    if port_listening "$PORT"; then
        die "port $PORT is taken by another program; set STORE_MARIADB_PORT to a free port"
    fi

    write_cnf

    if [ ! -d "$DATA/mysql" ]; then
        say "creating MariaDB data folder $DATA"
        mkdir -p "$DATA"
        local user_opt=()
        if [ "$(id -u)" = 0 ]; then
            user_opt=(--user=root)
        fi
        if ! mariadb-install-db --defaults-file="$CNF" "${user_opt[@]}" --datadir="$DATA" \
            --auth-root-authentication-method=normal --skip-name-resolve --skip-test-db --force \
            >"$DB_DIR/install.log" 2>&1; then
            tail -n 20 "$DB_DIR/install.log" >&2 || true
            die "mariadb-install-db failed; see $DB_DIR/install.log"
        fi
    fi

    say "starting MariaDB on 127.0.0.1:$PORT (data $DATA)"
    # setsid: the server outlives this script and its process group; 9>&-: it must not hold the lock.
    local launcher=()
    if command -v setsid >/dev/null 2>&1; then
        launcher=(setsid)
    fi
    "${launcher[@]}" bash -c 'echo $$ >"$1"; shift; exec "$@"' _ "$MDB_LAUNCH_PID" \
        "$mariadbd_bin" --defaults-file="$CNF" </dev/null >>"$MDB_OUT" 2>&1 9>&- &

    # The launcher writes its pid (= mariadbd's, after exec) at once.
    local i
    for i in $(seq 1 40); do
        [ -s "$MDB_LAUNCH_PID" ] && break
        sleep 0.05
    done
    pid="$(cat "$MDB_LAUNCH_PID" 2>/dev/null || true)"
    if ! wait_for "$WAIT_SECONDS" "$pid" mariadb_ping; then
        tail -n 20 "$MDB_ERR" >&2 2>/dev/null || true
        if pid_alive "$pid"; then
            die "MariaDB (pid $pid) did not answer within ${WAIT_SECONDS}s; see $MDB_ERR"
        fi
        die "MariaDB exited while starting; see $MDB_ERR and $MDB_OUT"
    fi
    say "MariaDB is up (pid $pid)"
}

# Database and user; idempotent, so it runs on every start.
setup_database() {
    mdb <<EOF
CREATE DATABASE IF NOT EXISTS \`$DB_NAME\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASSWORD';
CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASSWORD';
CREATE USER IF NOT EXISTS '$DB_USER'@'%' IDENTIFIED BY '$DB_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'127.0.0.1' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'localhost' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'%' WITH GRANT OPTION;
FLUSH PRIVILEGES;
EOF
}

# Every database/*.sql in name order (C collation), on every start: the files are idempotent.
apply_sql() {
    local files=() f
    mapfile -t files < <(find "$ROOT/database" -maxdepth 1 -type f -name '*.sql' 2>/dev/null | LC_ALL=C sort)
    if [ "${#files[@]}" -eq 0 ]; then
        say "no database/*.sql files to apply"
        return 0
    fi
    for f in "${files[@]}"; do
        if ! mdb "$DB_NAME" <"$f"; then
            die "applying ${f#"$ROOT"/} failed"
        fi
    done
    say "applied ${#files[@]} file(s) from database/ to $DB_NAME"
}

stop_mariadb() {
    local pid
    if ! pid="$(mariadb_pid)"; then
        rm -f "$MDB_LAUNCH_PID"
        say "MariaDB not running (not started by this script)"
        return 0
    fi
    say "stopping MariaDB (pid $pid)"
    mariadb-admin --defaults-file="$CNF" shutdown >/dev/null 2>&1 || kill -TERM "$pid" 2>/dev/null || true
    if ! wait_for "$WAIT_SECONDS" "" bash -c '! kill -0 "$1" 2>/dev/null' _ "$pid"; then
        say "MariaDB (pid $pid) did not stop in ${WAIT_SECONDS}s; killing it"
        kill -KILL "$pid" 2>/dev/null || true
    fi
    rm -f "$MDB_LAUNCH_PID"
}

# ------------------------------------------------------------------------------------------------
# SQL Server stand-in
# ------------------------------------------------------------------------------------------------

standin_answers() { port_listening "$STANDIN_PORT"; }

start_standin() {
    local pid
    if pid="$(standin_pid)"; then
        if standin_answers; then
            say "stand-in already running (pid $pid, port $STANDIN_PORT)"
            return 0
        fi
    elif standin_answers; then
        say "port $STANDIN_PORT already listening; stand-in not started"
        return 0
    fi
    if [ -z "${pid:-}" ]; then
        rm -f "$STANDIN_PID"
        if [ ! -f "$STANDIN_EXE" ]; then
            say "${STANDIN_EXE#"$ROOT"/} does not exist yet (build stubs/SqlServer); stand-in not started"
            return 0
        fi
        command -v mono >/dev/null 2>&1 || die "mono not found (apt-get install mono-devel)"
        say "starting the SQL Server stand-in on 127.0.0.1:$STANDIN_PORT (log $STANDIN_LOG)"
        local launcher=()
        if command -v setsid >/dev/null 2>&1; then
            launcher=(setsid)
        fi
        (
            cd "$(dirname "$STANDIN_EXE")"
            STORE_MARIADB_PORT="$PORT" STORE_DB_DIR="$DB_DIR" \
                "${launcher[@]}" bash -c 'echo $$ >"$1"; shift; exec "$@"' _ "$STANDIN_PID" \
                mono "$STANDIN_EXE" </dev/null >>"$STANDIN_LOG" 2>&1 9>&- &
        )
        local i
        for i in $(seq 1 40); do
            [ -s "$STANDIN_PID" ] && break
            sleep 0.05
        done
        pid="$(cat "$STANDIN_PID" 2>/dev/null || true)"
    fi
    if ! wait_for "$WAIT_SECONDS" "$pid" standin_answers; then
        tail -n 20 "$STANDIN_LOG" >&2 2>/dev/null || true
        if pid_alive "$pid"; then
            die "the stand-in (pid $pid) did not answer on port $STANDIN_PORT within ${WAIT_SECONDS}s; see $STANDIN_LOG"
        fi
        rm -f "$STANDIN_PID"
        die "the stand-in (${STANDIN_EXE#"$ROOT"/}) exited before listening on port $STANDIN_PORT; see $STANDIN_LOG"
    fi
    say "stand-in is up (pid $pid)"
}

stop_standin() {
    local pid
    if ! pid="$(standin_pid)"; then
        rm -f "$STANDIN_PID"
        say "stand-in not running (not started by this script)"
        return 0
    fi
    say "stopping the stand-in (pid $pid)"
    kill -TERM "$pid" 2>/dev/null || true
    if ! wait_for 10 "" bash -c '! kill -0 "$1" 2>/dev/null' _ "$pid"; then
        say "stand-in (pid $pid) did not stop in 10s; killing it"
        kill -KILL "$pid" 2>/dev/null || true
    fi
    rm -f "$STANDIN_PID"
}

# ------------------------------------------------------------------------------------------------
# commands
# ------------------------------------------------------------------------------------------------

cmd_start() {
    start_mariadb
    setup_database
    apply_sql
    start_standin
}

cmd_reset() {
    start_mariadb
    say "dropping database $DB_NAME"
    mdb -e "DROP DATABASE IF EXISTS \`$DB_NAME\`"
    setup_database
    apply_sql
    start_standin
}

cmd_stop() {
    stop_standin
    stop_mariadb
}

cmd_status() {
    local pid
    if pid="$(mariadb_pid)"; then
        say "MariaDB running (pid $pid, port $PORT, data $DATA)"
    else
        say "MariaDB not running"
    fi
    if pid="$(standin_pid)"; then
        say "stand-in running (pid $pid, port $STANDIN_PORT)"
    elif standin_answers; then
        say "port $STANDIN_PORT listening (not started by this script)"
    else
        say "stand-in not running"
    fi
}

[ "$#" -eq 1 ] || usage
case "$1" in
    start | stop | reset | status) ;;
    *) usage ;;
esac

mkdir -p "$DB_DIR"
# One services.sh at a time per data folder.
exec 9>"$LOCK"
if command -v flock >/dev/null 2>&1; then
    flock -w "$WAIT_SECONDS" 9 || die "another services.sh holds $LOCK"
fi

"cmd_$1"
