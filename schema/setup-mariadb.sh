#!/usr/bin/env bash
# Installs (when missing), starts and prepares the MariaDB on this machine that the tests of
# CaltaFen.Nep and CaltaFen.Library use: database ROL, user rol (password rol) on localhost, and
# the MySQL sequence functions of CaltaFen.Library/schema/mysql_sequences.sql and the
# definition tables of CaltaFen.ROL.Definitions/Sql/definitions.sql.
# Run as root (Debian's MariaDB lets root in through its socket). Safe to run again.
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive

if ! dpkg -s mariadb-server >/dev/null 2>&1; then
  apt-get update
  apt-get install -y mariadb-server
fi
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  service mariadb start || (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do
    mysqladmin ping --silent >/dev/null 2>&1 && break
    sleep 1
  done
fi

mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS ROL CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'rol'@'localhost' IDENTIFIED BY 'rol';
GRANT ALL PRIVILEGES ON ROL.* TO 'rol'@'localhost';
GRANT SELECT ON mysql.proc TO 'rol'@'localhost';
FLUSH PRIVILEGES;
SQL
mysql -uroot ROL < CaltaFen.Library/schema/mysql_sequences.sql
mysql -uroot ROL < CaltaFen.ROL.Definitions/Sql/definitions.sql
mysql -uroot ROL < CaltaFen.ROL.SystemOption/Sql/systemoption.sql
mysql -uroot ROL < stubs/ROLServerModels/Sql/rolserver.sql
mysql -uroot ROL < CaltaFen.ROL.Query/Sql/query.sql
mysql -uroot ROL < CaltaFen.ROL.Authority/Sql/authority.sql
mysql -uroot ROL < CaltaFen.ROL.DataAccess/Sql/log.sql
