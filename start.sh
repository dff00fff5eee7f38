#!/usr/bin/env bash
# Starts LE (003_LE) under Mono with what it needs from stubs/:
#   bash start.sh [LE's arguments, e.g. /Config]
# - builds everything first when LE.exe, the SQL Server stand-in or the setup is missing;
# - starts the SQL Server stand-in on 127.0.0.1,$LE_SQL_PORT (14330) with its data in ~/.le/sqlserver; the first
#   time, the database setup (004_SQLSetup) attaches the LE database there, as its custom setup does;
# - starts the web host stand-in on 127.0.0.1:$LE_WEB_PORT (8888, SMTP on $LE_SMTP_PORT, 2525) with its data in
#   ~/.le/webhost, trusts its certificate authority, and makes it LE's HTTP proxy;
# - runs LE from its output folder (MONO_IOMAP=all, TEMP set), in Xvfb when there is no display, and waits for the
#   program, also when it restarts itself (after the connection dialog or a database update);
# - adds the printer stand-in, the CUPS print queue LE-Printer (stubs/Printer/start.sh, as root the first time);
# - stops both stand-ins when LE has ended.
# On the first start LE asks for its database server: choose the other server, Server 127.0.0.1,14330, "Use SQL
# authentication", user sa and the password this script prints (kept in ~/.le/sa-password).
set -u
cd "$(dirname "$0")"
root=$(pwd)

if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" bash "$root/start.sh" "$@"
fi

for program in 003_LE/bin/Debug/LE.exe stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 004_SQLSetup/bin/Debug/SQLSetup.exe; do
  [ -f "$program" ] || { bash build.sh || exit 1; break; }
done

home=${LE_HOME:-$HOME/.le}
sql_port=${LE_SQL_PORT:-14330}
web_port=${LE_WEB_PORT:-8888}
smtp_port=${LE_SMTP_PORT:-2525}
mkdir -p "$home"
export MONO_IOMAP=all TEMP=${TEMP:-${TMPDIR:-/tmp}}

pids=()
stop() {
  for pid in "${pids[@]+"${pids[@]}"}"; do kill "$pid" 2>/dev/null; done
}
trap stop EXIT

# started NAME LOG TEXT: waits until the stand-in started last has printed TEXT, its line once it listens.
started() {
  for _ in $(seq 1 300); do
    grep -q "$3" "$2" 2>/dev/null && return 0
    kill -0 "${pids[-1]}" 2>/dev/null || break
    sleep 0.1
  done
  echo "$1 did not start; see $2" >&2
  exit 1
}

# The SQL Server stand-in, with an sa password of its own.
[ -f "$home/sa-password" ] || (umask 077; head -c 12 /dev/urandom | base64 | tr -d '/+=' > "$home/sa-password")
sa_password=$(cat "$home/sa-password")
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port "$sql_port" --data "$home/sqlserver" \
  --sa-password "$sa_password" > "$home/sqlserver.log" 2>&1 &
pids+=($!)
started "The SQL Server stand-in" "$home/sqlserver.log" "listening on"

# First start: the database setup, run from its setup media folder as its custom setup does, copies the database
# files to ~/.le/database and attaches them on the stand-in (the connection file is LE's own to write).
if [ ! -f "$home/sqlserver/LE.sqlite" ]; then
  mkdir -p "$home/database"
  cat > "$home/database/attach.cs" <<END
string summary = string.Empty;
SQLSetup.InstallInstancePage page = new SQLSetup.InstallInstancePage();
bool done = page.CopyDatabaseFilesToFolder("$home/database", ref summary) &&
  page.AttachDb(new SQLSetup.DatabaseConnection("127.0.0.1,$sql_port", false, "sa", "$sa_password"), "$home/database", ref summary);
Console.WriteLine(page.Output + (done ? "ATTACHED" : summary));
END
  result=$(cd 004_SQLSetup/bin/Debug && csharp -r:SQLSetup.exe -r:System.Windows.Forms "$home/database/attach.cs" 2>&1)
  if ! echo "$result" | grep -q ATTACHED; then
    echo "$result" >&2
    exit 1
  fi
  echo "The LE database is set up on the SQL Server stand-in. When LE asks for its database server, enter:"
  echo "  Server 127.0.0.1,$sql_port, Use SQL authentication, user sa, password $sa_password"
fi

# The web host stand-in, the program's HTTP proxy.
if [ -f stubs/WebHost/bin/Debug/net10.0/WebHost.dll ]; then
  dotnet stubs/WebHost/bin/Debug/net10.0/WebHost.dll --port "$web_port" --smtp-port "$smtp_port" \
    --data "$home/webhost" > "$home/webhost.log" 2>&1 &
  pids+=($!)
  started "The web host stand-in" "$home/webhost.log" "HTTP and proxy on"
  cert-sync --quiet --user "$home/webhost/webhost-ca.crt" > /dev/null 2>&1
  export http_proxy=http://127.0.0.1:$web_port https_proxy=http://127.0.0.1:$web_port
fi

# The printer stand-in: the print queue LE-Printer (CUPS).
bash stubs/Printer/start.sh || echo "No printer: LE's print commands ask for one (see stubs/Printer/start.sh)." >&2

# LE, in a process group of its own: the program restarts itself by starting a new process, so the script waits
# until no process of the group is left.
cd 003_LE/bin/Debug
setsid mono LE.exe "$@" &
le=$!
trap 'kill -- "-$le" 2>/dev/null' INT TERM
wait $le
while kill -0 -- "-$le" 2>/dev/null; do sleep 1; done
