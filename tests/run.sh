#!/usr/bin/env bash
# Builds everything, starts the stand-ins in stubs/, runs the tests under Mono and Xvfb with a
# fresh data folder, and stops the stand-ins again.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build ExchangeMigrator.slnx -nologo -v q
bash stubs/start.sh
trap 'bash stubs/stop.sh' EXIT
export XDG_CONFIG_HOME=$(mktemp -d)
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
status=0
xvfb-run -a mono "$runner" tests/ExchangeMigrator.Tests/bin/Debug/net48/ExchangeMigrator.Tests.dll | tee "$XDG_CONFIG_HOME/tests.out" || status=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$XDG_CONFIG_HOME/tests.out" |
  while read -r total errors failed skipped; do
    echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
  done
exit $status
