#!/bin/sh
# Stops the stand-in LDAP directory that stubs/ldap/start.sh PORT [DIR] started.
PORT=${1:?usage: stop.sh PORT [DIR]}
DIR=${2:-/tmp/weltenix-ldap-$PORT}
[ -f "$DIR/slapd.pid" ] || exit 0
PID=$(cat "$DIR/slapd.pid")
kill "$PID" 2>/dev/null || exit 0
for I in $(seq 1 50); do
  kill -0 "$PID" 2>/dev/null || exit 0
  sleep 0.2
done
kill -9 "$PID" 2>/dev/null
exit 0
