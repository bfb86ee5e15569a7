#!/usr/bin/env bash
# Starts every stand-in on 127.0.0.1: the directory (slapd, port $LDAP_PORT, 3890 unless set),
# Exchange ($EXCHANGE_PORT, 8081) and ZaltaVex ($ZALTAVEX_PORT, 32000, its store under the run
# folder, emptied at each start). stop.sh ends them.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=${STANDIN_RUN:-/tmp/exchange-migrator-standins}
"$here/stop.sh"
mkdir -p "$run"
"$here/ldap/start.sh"
python3 "$here/ExchangeStandIn/exchange_standin.py" --port "${EXCHANGE_PORT:-8081}" >"$run/exchange.log" 2>&1 &
echo $! > "$run/exchange.pid"
rm -rf "$run/zaltavex-store"
python3 "$here/ZaltaVexStandIn/zaltavex_standin.py" --port "${ZALTAVEX_PORT:-32000}" --store "$run/zaltavex-store" >"$run/zaltavex.log" 2>&1 &
echo $! > "$run/zaltavex.pid"
for port in "${EXCHANGE_PORT:-8081}" "${ZALTAVEX_PORT:-32000}"; do
  for _ in $(seq 50); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
    sleep 0.2
  done
done
echo "stand-ins running; ZaltaVex store: $run/zaltavex-store"
