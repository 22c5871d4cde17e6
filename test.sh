#!/usr/bin/env bash
# Builds the solution and runs every test project under Mono + Xvfb against a throw-away
# PostgreSQL 15 on 127.0.0.1 (created here unless PELNEVEX_TEST_PORT names a running one).
# Ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
root=$(pwd)
export MONO_IOMAP=all FONTCONFIG_FILE=$root/fonts.conf   # the screens' fonts (fonts.conf)
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
if [ -z "${PELNEVEX_TEST_PORT:-}" ]; then
  export PELNEVEX_TEST_PORT=54329
  pgdir=$(mktemp -d /tmp/pelnevex-pg.XXXXXX)
  chown postgres "$pgdir"
  su postgres -c "$PGBIN/initdb -D $pgdir/data -A trust -U postgres -E UTF8 --locale=C.UTF-8" >/dev/null || exit 1
  su postgres -c "$PGBIN/pg_ctl -D $pgdir/data -o '-p $PELNEVEX_TEST_PORT -c listen_addresses=127.0.0.1 -k $pgdir' -l $pgdir/log -w start" >/dev/null || exit 1
  trap 'su postgres -c "$PGBIN/pg_ctl -D $pgdir/data -m immediate stop" >/dev/null 2>&1; rm -rf "$pgdir"' EXIT
fi
# the program's settings files (DBConfig.xml, …) go to a folder of this run, not the user's
export XDG_DATA_HOME=$(mktemp -d /tmp/pelnevex-data.XXXXXX)
export PELNEVEX_TEST_DB=pelnevex_test PGOPTIONS="-c client_min_messages=warning"
psql="psql -h 127.0.0.1 -p $PELNEVEX_TEST_PORT -U postgres -v ON_ERROR_STOP=1 -q"
$psql -d postgres -c "drop database if exists $PELNEVEX_TEST_DB" -c "create database $PELNEVEX_TEST_DB" || exit 1
if [ -d database ]; then
  for f in database/*.sql; do $psql -d $PELNEVEX_TEST_DB -f "$f" >/dev/null || { echo "schema script $f failed"; exit 1; }; done
fi
dotnet build PelneVex.slnx -c Debug -v q -nologo || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net481/xunit.console.exe)
passed=0; failed=0; rc=0
# Each test class runs in its own process, so that one that hangs (a window left waiting) costs only
# its own tests.
classes() {  # the test classes (namespace.class) declared in a test project's sources
  python3 - "$1" <<'PY'
import re, sys, glob
for f in sorted(glob.glob(sys.argv[1] + "/*.cs")):
    src = open(f, encoding="utf-8-sig").read()
    ns = re.search(r"^namespace\s+([\w.]+)", src, re.M)
    for m in re.finditer(r"^\s*public\s+(?:sealed\s+)?class\s+(\w+)", src, re.M):
        nxt = re.search(r"^\s*public\s+(?:sealed\s+)?class\s", src[m.end():], re.M)
        body = src[m.end():m.end() + nxt.start()] if nxt else src[m.end():]
        if re.search(r"\[(Fact|Theory)\b", body):
            print((ns.group(1) + "." if ns else "") + m.group(1))
PY
}
for dll in tests/*/bin/Debug/*.Tests.dll; do
  for cls in $(classes "$(dirname "$dll")/../.."); do
    xml=$(mktemp)
    # the program is Brazilian: its date boxes expect the pt-BR culture
    LANG=pt_BR.UTF-8 timeout -k 30 600 xvfb-run -a mono "$runner" "$dll" -class "$cls" -xml "$xml" -noshadow -parallel none || rc=1
    grep -q '<assembly ' "$xml" || { echo "$cls: no result (crashed or timed out)"; failed=$((failed + 1)); }
    p=$(grep -o 'passed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9); f=$(grep -o 'failed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
    e=$(grep -o 'errors="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
    passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0} + ${e:-0})); rm -f "$xml"
  done
done
echo "$passed passed, $failed failed"
[ $rc -eq 0 ] && [ $failed -eq 0 ] && [ $passed -gt 0 ]
