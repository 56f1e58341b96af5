#!/usr/bin/env bash
# Builds everything (native stand-ins in stubs/, the five programs, the managed stand-ins) into bin/
# and runs the tests. Windows Forms needs a display: an Xvfb is started on :99 when DISPLAY is unset.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  xdpyinfo -display :99 >/dev/null 2>&1 || { Xvfb :99 -screen 0 1280x800x24 -nolisten tcp >/dev/null 2>&1 & sleep 2; }
fi
make -s -C stubs
# One test project at a time: the programs are single-instance and share one display and registry.
dotnet test Hottab.slnx -m:1 "$@"
