#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono (headless through Xvfb), one process per
# test class, since the windows under test keep process-wide state (working folder, statics, timers);
# a class that fails is run up to twice more.
# Prints the totals as "N passed, N failed"; exits non-zero when the build or a test fails.
cd "$(dirname "$0")/.."
dotnet build Zenvovel.sln -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
cd tests/bin
total=0; failed=0; skipped=0; code=0
for class in $(grep -ho "public class [A-Za-z]*Tests\b" ../*.cs | awk '{print $3}' | sort); do
  for try in 1 2 3; do
    timeout 300 xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" Zenvovel.Tests.dll -noshadow -class "Zenvovel.Tests.$class" > /tmp/xunit-$$.log 2>&1
    status=$?
    cat /tmp/xunit-$$.log
    # Under Mono a window's first request after the previous window closed now and then waits
    # until its timeout (the reply is read, the call is not woken): a failed class is run again,
    # and the last run counts.
    if [ $status -eq 0 ]; then break; fi
    [ $try -lt 3 ] && echo "$class failed; running it once more"
  done
  line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" /tmp/xunit-$$.log | tail -1)
  if [ -z "$line" ] || [ $status -ne 0 ]; then code=1; fi
  if [ -z "$line" ]; then failed=$((failed + 1)); continue; fi
  total=$((total + $(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')))
  failed=$((failed + $(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/') + $(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')))
  skipped=$((skipped + $(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')))
done
rm -f /tmp/xunit-$$.log
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $code
