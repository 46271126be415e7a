#!/usr/bin/env bash
# Starts the program's own MariaDB (root, 127.0.0.1:3306, lower-case table names) in a data folder of
# its own, then (re)creates database `dbo` and loads db/*.sql into it in name order.
set -euo pipefail
export LC_COLLATE=C
DB_DIR="$(cd "$(dirname "$0")" && pwd)"
DATA="${PROGRAM_MARIADB_DIR:-/tmp/program-mariadb}"
CLIENT=(mariadb --no-defaults --protocol=TCP -h127.0.0.1 -P3306 -uroot)

if ! command -v mariadbd >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi

if ! "${CLIENT[@]}" -e 'SELECT 1' >/dev/null 2>&1; then
  # The package may have started the machine's own service on 3306; this script runs its own instead.
  service mariadb stop >/dev/null 2>&1 || true
  if [ ! -d "$DATA/mysql" ]; then
    mkdir -p "$DATA"
    mariadb-install-db --no-defaults --user=root --datadir="$DATA" --auth-root-authentication-method=normal \
      --lower-case-table-names=1 --skip-test-db >"$DATA/install.log" 2>&1
  fi
  setsid mariadbd --no-defaults --user=root --datadir="$DATA" --socket="$DATA/mysqld.sock" --pid-file="$DATA/mysqld.pid" \
    --bind-address=127.0.0.1 --port=3306 --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --sql-mode=NO_ENGINE_SUBSTITUTION --log-error="$DATA/error.log" </dev/null >/dev/null 2>&1 &
  for _ in $(seq 60); do
    "${CLIENT[@]}" -e 'SELECT 1' >/dev/null 2>&1 && break
    sleep 1
  done
  "${CLIENT[@]}" -e 'SELECT 1' >/dev/null || { tail -20 "$DATA/error.log" >&2; exit 1; }
fi

"${CLIENT[@]}" -e 'DROP DATABASE IF EXISTS dbo; CREATE DATABASE dbo CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci'
for f in "$DB_DIR"/*.sql; do
  "${CLIENT[@]}" --default-character-set=utf8mb4 dbo <"$f"
done
echo "MariaDB on 127.0.0.1:3306, database dbo loaded from $DB_DIR"

# The program's printer and document opener: cups with cups-pdf as the default printer PDF (each job
# becomes a PDF in ~/PDF), and xdg-open for attachments.
missing=()
for p in cups cups-pdf xdg-utils; do dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p"); done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
echo "Default printer PDF writes into ~/PDF"
