#!/usr/bin/env bash
# Creates the databases and the user that dbcon.xml names (the second DB is for export/import between two databases).
set -e
mysql -u root -e "CREATE DATABASE IF NOT EXISTS sollevo CHARACTER SET utf8mb4; CREATE DATABASE IF NOT EXISTS sollevo2 CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'sollevo'@'localhost' IDENTIFIED BY 'sollevo';
GRANT ALL ON sollevo.* TO 'sollevo'@'localhost'; GRANT ALL ON sollevo2.* TO 'sollevo'@'localhost'; FLUSH PRIVILEGES;"
