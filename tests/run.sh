#!/usr/bin/env bash
# Installs what the tests need (Debian's mono-complete and xvfb, the NuGet packages), builds the
# program, the licence server stand-in and the tests, runs the tests under Mono and Xvfb, and ends
# with the line "N passed, N failed". Fails when a test fails or the run ends before the runner's
# summary.
set -eu
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb >/dev/null
fi
dotnet build tests/QuickMoveManager.Tests.csproj -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Release/net48/QuickMoveManager.Tests.dll -noshadow -parallel none | tee /tmp/qmm-tests.log
status=${PIPESTATUS[0]}
set -e
awk -F'[:,] *' '/Total: [0-9]+, Errors/ { n++; t += $2; e += $4; f += $6; s += $8 } END { printf "%d passed, %d failed\n", t - e - f - s, e + f; exit n == 0 }' /tmp/qmm-tests.log || status=1
exit "$status"
