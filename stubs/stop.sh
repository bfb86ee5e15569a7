#!/usr/bin/env bash
# Stops the stand-ins started by start.sh.
here=$(cd "$(dirname "$0")" && pwd)
run=${STANDIN_RUN:-/tmp/exchange-migrator-standins}
for name in exchange zaltavex; do
  [ -f "$run/$name.pid" ] && kill "$(cat "$run/$name.pid")" 2>/dev/null
  rm -f "$run/$name.pid"
done
"$here/ldap/stop.sh"
