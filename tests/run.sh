#!/usr/bin/env bash
# Builds everything, starts the stand-ins in stubs/, runs the tests under Mono and Xvfb with a
# fresh data folder, and stops the stand-ins again.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build ExchangeMigrator.slnx -nologo -v q
trap 'bash stubs/stop.sh' EXIT
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
# Mono here now and then ends the runner before its summary: a crash unloading the tests' AppDomain
# (so none is used), or Novell's LDAP reader thread meeting a stream that a closed DirectoryEntry
# disposed. Such a run, and only such, is made once more from fresh stand-ins and data folder.
for try in 1 2; do
  bash stubs/start.sh
  export XDG_CONFIG_HOME=$(mktemp -d)
  status=0
  xvfb-run -a mono "$runner" tests/ExchangeMigrator.Tests/bin/Debug/net48/ExchangeMigrator.Tests.dll -noappdomain |
    tee "$XDG_CONFIG_HOME/tests.out" || status=$?
  grep -q "TEST EXECUTION SUMMARY" "$XDG_CONFIG_HOME/tests.out" && break
done
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$XDG_CONFIG_HOME/tests.out" |
  while read -r total errors failed skipped; do
    echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
  done
exit $status
