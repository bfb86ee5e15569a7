#!/usr/bin/env bash
# Stops the Active Directory stand-in started by start.sh.
pidfile=${STANDIN_RUN:-/tmp/exchange-migrator-standins}/ldap/slapd.pid
[ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null && sleep 0.5
rm -f "$pidfile"
exit 0
