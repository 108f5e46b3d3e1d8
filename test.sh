#!/bin/bash
# Builds and tests the site: serves a copy of src/ with start.sh on port 8081 (ASP.NET compiles
# it on the first request) and runs the tests in tests/ against it over HTTP.
cd "$(dirname "$0")"
# start.sh installs the servers; this installs what the tests themselves use.
if ! command -v curl >/dev/null || ! /usr/bin/python3 -c 'import pytest, requests' 2>/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y python3-pytest python3-requests curl
fi
SITE=$(mktemp -d)
cp -r src/. "$SITE"
./start.sh "$SITE" 8081 &
START=$!
for i in $(seq 300); do
    curl -s -f -o /dev/null http://127.0.0.1:8081/Download.aspx && break
    sleep 1
done
SITE_URL=http://127.0.0.1:8081/ SITE_DIR="$SITE" /usr/bin/python3 -B -m pytest -p no:cacheprovider -v tests
STATUS=$?
kill $START
wait $START
rm -rf "$SITE"
exit $STATUS
