#!/bin/bash
# Arranca MariaDB en esta maquina (sin systemd), da a root la clave de Lib.Data.ConnectionStrings
# (Lib.Data/src/ConnectionStrings.cs) por TCP en localhost y carga db/schema.sql. Se puede repetir.
set -e
cd "$(dirname "$0")"
if ! mariadb-admin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
  nohup mysqld_safe >/dev/null 2>&1 &
  for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -uroot -e "alter user root@localhost identified via unix_socket or mysql_native_password using password('YOUR_DB_PASSWORD')"
mariadb -uroot < schema.sql
