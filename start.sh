#!/usr/bin/env bash
# Starts the PelneVex collector: makes sure PostgreSQL answers on 127.0.0.1 ($PGPORT, default 5432;
# when nothing answers there it starts its own cluster in $PELNEVEX_PGDATA, trusting local connections)
# and holds the database $PELNEVEX_DB (default "pelnevex") loaded from database/, writes the program's
# DBConfig settings file when there is none, builds, points the central-base setting at that database,
# and runs the program under Mono (on $DISPLAY, or under xvfb-run when there is no display).
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all PGOPTIONS="-c client_min_messages=warning"
export FONTCONFIG_FILE=$(pwd)/fonts.conf   # the screens' fonts (fonts.conf)
port=${PGPORT:-5432}; db=${PELNEVEX_DB:-pelnevex}
psql="psql -h 127.0.0.1 -p $port -U postgres -v ON_ERROR_STOP=1 -q"
if ! pg_isready -q -h 127.0.0.1 -p "$port"; then
  PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1); data=${PELNEVEX_PGDATA:-/var/lib/postgresql/pelnevex}
  [ -d "$data" ] || { mkdir -p "$data" && chown postgres "$data" && su postgres -c "$PGBIN/initdb -D $data -A trust -U postgres -E UTF8 --locale=C.UTF-8" >/dev/null; } || exit 1
  su postgres -c "$PGBIN/pg_ctl -D $data -o '-p $port -c listen_addresses=127.0.0.1' -l $data/log -w start" >/dev/null || exit 1
fi
if ! $psql -d postgres -tAc "select 1 from pg_database where datname='$db'" | grep -q 1; then
  $psql -d postgres -c "create database $db" || exit 1
  for f in database/*.sql; do $psql -d "$db" -f "$f" >/dev/null || { echo "loading $f failed"; exit 1; }; done
fi
cfg="${XDG_DATA_HOME:-$HOME/.local/share}/Market/DBConfig.xml"
if [ ! -f "$cfg" ]; then
  mkdir -p "$(dirname "$cfg")"
  cat > "$cfg" <<XML
<?xml version="1.0" encoding="utf-8"?>
<DBConfig xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Server>127.0.0.1</Server>
  <Database>$db</Database>
  <Port>$port</Port>
  <User>postgres</User>
  <Password>${PGPASSWORD:-}</Password>
</DBConfig>
XML
fi
dotnet build 008_PelneVexView/PelneVex.csproj -v q -nologo || exit 1
exe=008_PelneVexView/bin/Debug/PelneVex.exe
# the central base (menus and their script) is the database started here, unless PELNEVEX_CENTER names another
center=${PELNEVEX_CENTER:-Server=127.0.0.1;Port=$port;Database=$db;User Id=postgres;}
sed -i "s|<value>Server=.*</value>|<value>$center</value>|" "$exe.config"
export LANG=pt_BR.UTF-8   # the program is Brazilian: its date boxes expect the pt-BR culture
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe"; fi
