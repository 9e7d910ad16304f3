#!/usr/bin/env bash
# Builds everything on a clean Debian machine: installs Mono and the X server for the tests when
# missing, builds the native stand-ins (stubs/*/Makefile) and the solution. With "test", it then
# runs the tests under Xvfb on a registry of the test run's own; a test still running after
# 10 minutes is stopped and named.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || [ ! -e /usr/lib/libgdiplus.so ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth libgdiplus >/dev/null
fi
stubs/Lab/makecert.sh
for mk in stubs/*/Makefile; do [ -e "$mk" ] && make -s -C "$(dirname "$mk")"; done
dotnet build -nologo -v q SolteDex.slnx
if [ "${1:-}" = test ]; then
  export MONO_REGISTRY_PATH="$PWD/tests/bin/registry" MONO_IOMAP=all
  rm -rf "$MONO_REGISTRY_PATH"
  xvfb-run -a dotnet test --no-build -nologo tests/Tests.csproj --blame-hang-timeout 10m --blame-hang-dump-type none
fi
