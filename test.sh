#!/usr/bin/env bash
# Builds the service, starts it and checks its jobs: greeting, WSDL, start and stop.
cd "$(dirname "$0")"
dotnet build -nologo -v q src/ServiceApplication || { echo "0 passed, 1 failed"; exit 1; }
tmp=$(mktemp -d) && mkfifo "$tmp/in"
mono src/ServiceApplication/bin/Debug/net48/ServiceApplication.exe <"$tmp/in" >"$tmp/out" 2>&1 & pid=$!
trap 'kill $pid 2>/dev/null; rm -rf "$tmp"' EXIT
exec 3>"$tmp/in"
url=http://localhost:8080/OperationService pass=0 fail=0
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
for i in $(seq 30); do curl -so /dev/null $url/mex && break; sleep 1; done
check GetBegroeting 'eval "$(grep -m1 "^    curl" README.md) -s" | grep -q "<GetBegroetingResult>Dag Jan</"'
check WSDL 'curl -s $url/mex | grep "operation name=\"GetBegroeting\"" | grep -q "location=\"$url\""'
echo >&3; wait $pid; rc=$?
check start/stop '[ $rc = 0 ] && grep -qx "Service is gestart" "$tmp/out"'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
