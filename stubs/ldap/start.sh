#!/usr/bin/env bash
# Starts the Active Directory stand-in: Debian's slapd on 127.0.0.1, port $LDAP_PORT (3890 unless
# set), with ad.schema and a fresh database loaded from directory.ldif. Bind as
# cn=admin,dc=corp,dc=test with the password $LDAP_PASSWORD (Directory1 unless set).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=${STANDIN_RUN:-/tmp/exchange-migrator-standins}/ldap
port=${LDAP_PORT:-3890}
"$here/stop.sh"
rm -rf "$run" && mkdir -p "$run/db"
cat > "$run/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include $here/ad.schema
pidfile $run/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
suffix "dc=corp,dc=test"
rootdn "cn=admin,dc=corp,dc=test"
rootpw ${LDAP_PASSWORD:-Directory1}
directory $run/db
CONF
slapadd -q -f "$run/slapd.conf" -l "$here/directory.ldif"
/usr/sbin/slapd -f "$run/slapd.conf" -h "ldap://127.0.0.1:$port/"
for _ in $(seq 50); do
  ldapsearch -x -H "ldap://127.0.0.1:$port" -b "" -s base >/dev/null 2>&1 && exit 0
  sleep 0.2
done
echo "slapd did not start on port $port" >&2
exit 1
