#!/bin/bash
# Prepares the test database, builds everything and runs all tests.
set -e
cd "$(dirname "$0")/.."
bash tests/setup-db.sh
dotnet test BriteLio.sln
