#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb (tests run on Mono; the ptyshim lets them open
# the stand-in boards' pseudo-terminals as serial ports).
set -e
cd "$(dirname "$0")"
dotnet build Rentator.sln
rm -rf TestResults
LD_PRELOAD="$PWD/stubs/ptyshim/libptyshim.so" xvfb-run -a dotnet test Rentator.sln --no-build --logger "trx;LogFileName=results.trx" --results-directory TestResults "$@"
