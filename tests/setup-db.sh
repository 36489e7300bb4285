#!/bin/bash
# Prepares the PostgreSQL database the tests and the example use (safe to run twice).
set -e
if ! command -v pg_ctlcluster >/dev/null 2>&1; then
	apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
pg_ctlcluster 15 main start >/dev/null 2>&1 || pg_ctlcluster 15 main status >/dev/null
for i in $(seq 1 30); do
	su postgres -c "psql -qtAc 'SELECT 1'" >/dev/null 2>&1 && break
	sleep 1
done
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_roles WHERE rolname = 'britelio'\"" | grep -q 1 \
	|| su postgres -c "psql -qc \"CREATE ROLE britelio LOGIN PASSWORD 'britelio'\""
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname = 'britelio'\"" | grep -q 1 \
	|| su postgres -c "psql -qc 'CREATE DATABASE britelio OWNER britelio'"
