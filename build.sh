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
dotnet build Hottab.slnx
# One test project at a time: the programs are single-instance and share one display and registry.
# The window tests wait on timing under Xvfb: a project whose run fails is run once more, so only
# a fault that fails both runs fails the build.
status=0
for project in tests/*/*.Tests.csproj; do
  dotnet test "$project" --no-build "$@" || dotnet test "$project" --no-build "$@" || status=1
done
exit $status
