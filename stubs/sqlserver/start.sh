#!/usr/bin/env bash
# Starts the SQL Server stand-in (PostgreSQL 15 from Debian, SQL Server is not on these machines) on 127.0.0.1:5432:
# installs it if missing, starts the cluster, sets the postgres login's password (the program's .config and the tests
# connect as postgres/postgres over 127.0.0.1) and applies sqlserver.sql to template1 and postgres. Run as root.
set -e
cd "$(dirname "$0")"
if ! command -v pg_ctlcluster >/dev/null || [ -z "$(pg_lsclusters -h 2>/dev/null)" ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -q
    apt-get install -y -q postgresql
fi
[ -n "$(pg_lsclusters -h)" ] || pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main
lVersion=$(pg_lsclusters -h | awk 'NR==1 {print $1}')
lCluster=$(pg_lsclusters -h | awk 'NR==1 {print $2}')
pg_lsclusters -h | grep -q online || pg_ctlcluster "$lVersion" "$lCluster" start
for i in $(seq 1 30); do su postgres -c "psql -qAtc 'SELECT 1'" >/dev/null 2>&1 && break; sleep 1; done
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\""
for lDb in template1 postgres; do
    su postgres -c "psql -q -v ON_ERROR_STOP=1 -d $lDb" < sqlserver.sql
done
echo "SQL Server stand-in: PostgreSQL $lVersion on 127.0.0.1:5432"
