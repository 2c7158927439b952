#!/usr/bin/env bash
# Starts QuickMove Manager together with the licence server stand-in on 127.0.0.1:8731, with the
# program's LicensingServiceUrl setting (in QuickMoveManager.exe.config) pointed at it. Without a
# display the program runs under xvfb-run.
set -eu
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb >/dev/null
fi
dotnet build QuickMoveManager.csproj -c Release -nologo -v q
dotnet build stubs/LicenseServer/LicenseServer.csproj -c Release -nologo -v q
sed -i 's#<value>https://services.licensing.example</value>#<value>http://127.0.0.1:8731</value>#' bin/Release/net48/QuickMoveManager.exe.config
mono stubs/LicenseServer/bin/Release/net48/LicenseServer.exe http://127.0.0.1:8731/ &
standin=$!
trap 'kill $standin' EXIT
run=(mono)
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a -s "-screen 0 1280x1024x24" mono)
MONO_IOMAP=all "${run[@]}" bin/Release/net48/QuickMoveManager.exe
