#!/usr/bin/env bash
cd "$(dirname "$0")"
pass=0; fail=0
run() { mono src/WelvaTix/ChangeProdid/bin/Debug/net48/ChangeProdid.exe "$@"; }
check() {
  if [ "$1" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: expected '$2', got '$1'"; fi
}
check "$(run)" "productID"
check "$(run TXFA7)" "Timeout"
mono stubs/SmartApi/bin/Debug/net48/SmartApi.exe & pid=$!
sleep 1
check "$(run TXFA7)" " -> TXFA7"
kill $pid
echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
