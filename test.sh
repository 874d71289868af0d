#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb (tests run on Mono).
set -e
cd "$(dirname "$0")"
dotnet build Rentator.sln
rm -rf TestResults
xvfb-run -a dotnet test Rentator.sln --no-build --logger "trx;LogFileName=results.trx" --results-directory TestResults "$@"
