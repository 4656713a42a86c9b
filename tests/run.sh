#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono (headless through Xvfb).
# Prints the totals as "N passed, N failed"; exits non-zero when the build or a test fails.
cd "$(dirname "$0")/.."
dotnet build Zenvovel.sln -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
cd tests/bin
timeout 2400 xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" Zenvovel.Tests.dll -noshadow | tee /tmp/xunit-$$.log
code=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" /tmp/xunit-$$.log | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
rm -f /tmp/xunit-$$.log
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $code
