#!/usr/bin/env bash
# Builds the solution and runs the tests against MariaDB on 127.0.0.1:3306.
# Starts MariaDB and RabbitMQ if they aren't running (table names case-insensitive, as the SQL mixes NF and nf),
# creates the database and user, loads the schema.
set -euo pipefail
cd "$(dirname "$0")"

if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  mysqld_safe --bind-address=127.0.0.1 --port=3306 --lower-case-table-names=1 >/tmp/mariadb.log 2>&1 &
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi

if ! rabbitmqctl -q status >/dev/null 2>&1; then
  RABBITMQ_NODE_IP_ADDRESS=127.0.0.1 ERL_EPMD_ADDRESS=127.0.0.1 rabbitmq-server -detached >/tmp/rabbitmq.log 2>&1
  for i in $(seq 60); do rabbitmqctl -q await_startup >/dev/null 2>&1 && break; sleep 1; done
fi

DB=${DALMERA_DB:-dalmera}
mysql -uroot <<SQL
DROP DATABASE IF EXISTS $DB;
CREATE DATABASE $DB CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'dalmera'@'localhost' IDENTIFIED BY 'dalmera';
CREATE USER IF NOT EXISTS 'dalmera'@'127.0.0.1' IDENTIFIED BY 'dalmera';
GRANT ALL ON $DB.* TO 'dalmera'@'localhost';
GRANT ALL ON $DB.* TO 'dalmera'@'127.0.0.1';
SQL
mysql -uroot "$DB" < 002_dalmeraDALPersistencia/db/schema.sql

dotnet test dalmera.sln "$@"
