#!/usr/bin/env bash
# Builds every part and runs the tests under Mono and a private Xvfb; the last line is "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/DeepSound.Tests/DeepSound.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
tmp=$(mktemp -d)
Xvfb -displayfd 3 -nolisten tcp -screen 0 1280x1024x24 3>"$tmp/display" >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null; rm -rf "$tmp"' EXIT
for _ in $(seq 100); do [ -s "$tmp/display" ] && break; sleep 0.1; done
export DISPLAY=":$(cat "$tmp/display")" XDG_DATA_HOME="$tmp/data" MONO_IOMAP=all
set +e
mono "$packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" tests/DeepSound.Tests/bin/Debug/DeepSound.Tests.dll --noresult --inprocess | tee "$tmp/out"
status=${PIPESTATUS[0]}
counts=$(grep -m1 "Test Count:" "$tmp/out" || true)
passed=$(echo "$counts" | sed -n 's/.*Passed: \([0-9]*\).*/\1/p')
failed=$(echo "$counts" | sed -n 's/.*Failed: \([0-9]*\).*/\1/p')
echo "${passed:-0} passed, ${failed:-0} failed"
[ -n "$counts" ] || status=1
exit $status
