#!/usr/bin/env bash
# Builds everything (the native OntoGenLib stand-in, the stand-ins, the libraries, the programs,
# the tests) and runs the tests under Xvfb. Prints a closing line "N passed, N failed".
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build OntoGen.slnx -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/Tests.dll -parallel none -noshadow "$@" | tee /tmp/ontogen-tests.log
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -E 'Total: [0-9]+' /tmp/ontogen-tests.log | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
