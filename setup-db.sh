#!/usr/bin/env bash
# Creates the databases and the user that dbcon.xml names (the second DB is for export/import between two databases)
# and puts into both the reference rows the code expects (002_SOLLEVO2RCSDB/seed.sql).
set -e
cd "$(dirname "$0")"
mysql -u root -e "CREATE DATABASE IF NOT EXISTS sollevo CHARACTER SET utf8mb4; CREATE DATABASE IF NOT EXISTS sollevo2 CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'sollevo'@'localhost' IDENTIFIED BY 'sollevo';
GRANT ALL ON sollevo.* TO 'sollevo'@'localhost'; GRANT ALL ON sollevo2.* TO 'sollevo'@'localhost'; FLUSH PRIVILEGES;"
for db in sollevo sollevo2; do mysql -u root --default-character-set=utf8mb4 "$db" < 002_SOLLEVO2RCSDB/seed.sql; done
