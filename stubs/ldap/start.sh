#!/bin/sh
# Starts the stand-in LDAP directory for WelteNix tests on a loopback port:
#   stubs/ldap/start.sh PORT [DIR]
# DIR (default /tmp/weltenix-ldap-PORT) is emptied, loaded from contacts.ldif with slapadd and
# served by slapd in the background (pid in DIR/slapd.pid). A slapd already started there is
# stopped first, so the script can run again. Stop it with stubs/ldap/stop.sh PORT [DIR].
set -e
PORT=${1:?usage: start.sh PORT [DIR]}
LDAPDIR=$(cd "$(dirname "$0")" && pwd)
DIR=${2:-/tmp/weltenix-ldap-$PORT}
"$LDAPDIR/stop.sh" "$PORT" "$DIR"
rm -rf "$DIR"
mkdir -p "$DIR/valdanoserver" "$DIR/valdanophonebook"
DIR=$(cd "$DIR" && pwd)
sed -e "s|@LDAPDIR@|$LDAPDIR|g" -e "s|@DATADIR@|$DIR|g" "$LDAPDIR/slapd.conf" > "$DIR/slapd.conf"
# slapadd loads one database at a time, so each suffix gets the LDIF records below it.
for SUFFIX in dc=valdanoserver dc=valdanophonebook; do
  awk -v RS= -v ORS='\n\n' -v S="$SUFFIX" '$0 ~ "(^|\n)dn: [^\n]*" S "(\n|$)"' "$LDAPDIR/contacts.ldif" > "$DIR/$SUFFIX.ldif"
  slapadd -q -f "$DIR/slapd.conf" -b "$SUFFIX" -l "$DIR/$SUFFIX.ldif"
done
slapd -f "$DIR/slapd.conf" -h "ldap://127.0.0.1:$PORT/"
# slapd forks into the background; wait until it answers.
for I in $(seq 1 50); do
  if ldapsearch -x -LLL -H "ldap://127.0.0.1:$PORT/" -b dc=valdanoserver -s base dn >/dev/null 2>&1; then
    echo "slapd on ldap://127.0.0.1:$PORT/ (pid $(cat "$DIR/slapd.pid"), data $DIR)"
    exit 0
  fi
  sleep 0.2
done
echo "slapd did not answer on port $PORT" >&2
exit 1
