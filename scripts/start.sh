#!/usr/bin/env bash
# Installs what is missing (Debian packages), starts PostgreSQL and loads the schema, builds the
# site and the stand-ins, starts them and the site (fastcgi-mono-server4 behind nginx), and prints
# the site's address.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN="$ROOT/.run"
SITE="$ROOT/src"
mkdir -p "$RUN"

missing=()
for package in mono-complete mono-fastcgi-server4 nginx-light postgresql; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}"
fi

# PostgreSQL, with the sybedex role and database, and the schema loaded.
read -r pg_version pg_cluster < <(pg_lsclusters -h | awk '{print $1, $2; exit}')
pg_ctlcluster "$pg_version" "$pg_cluster" start 2>/dev/null || true
until pg_isready -q -h 127.0.0.1; do sleep 1; done
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
SELECT 'CREATE ROLE sybedex LOGIN PASSWORD ''sybedex''' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'sybedex') \gexec
SELECT 'CREATE DATABASE sybedex OWNER sybedex' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'sybedex') \gexec
SQL
PGPASSWORD=sybedex PGOPTIONS="--client-min-messages=warning" psql -q -h 127.0.0.1 -U sybedex -d sybedex -v ON_ERROR_STOP=1 -f "$SITE/App_Data/sybedex.sql"

dotnet build "$SITE/ASPBankPassbook.csproj" -nologo -v q
dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -nologo -v q -o "$RUN/SqlServer"
dotnet build "$ROOT/stubs/CCAvenue/CCAvenue.csproj" -nologo -v q -o "$RUN/CCAvenue"
# Web.config's mail settings write the site's mail into this folder.
mkdir -p /var/tmp/aspbankpassbook-mail

# Stop what an earlier start left running.
pkill -f "$RUN/SqlServer/SqlServer" || true
pkill -f "$RUN/CCAvenue/CCAvenue" || true
pkill -f "fastcgi-mono-server4.exe --applications=/:$SITE" || true
[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
sleep 1

nohup "$RUN/SqlServer/SqlServer" "$SITE/Web.config" "Host=127.0.0.1;Username=sybedex;Password=sybedex;Database=sybedex" \
    >"$RUN/SqlServer.log" 2>&1 &
nohup "$RUN/CCAvenue/CCAvenue" --contentRoot "$RUN/CCAvenue" >"$RUN/CCAvenue.log" 2>&1 &
MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:9000 \
    >"$RUN/fastcgi.log" 2>&1 &
sed -e "s|SITE_DIR|$SITE|g" -e "s|RUN_DIR|$RUN|g" "$ROOT/host/nginx.conf" >"$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf"

for i in $(seq 1 120); do
    if curl -sf -o /dev/null http://127.0.0.1:8080/index.aspx; then
        echo "The site is at http://127.0.0.1:8080/index.aspx"
        exit 0
    fi
    sleep 1
done
echo "The site did not answer; see $RUN/*.log" >&2
exit 1
