#!/bin/bash
# A client quits; the lines one sends must still reach two.
cd "$(dirname "$0")" && dotnet build example -v q && cd example/bin/Debug/net48 || exit 1
m="mono Example.exe client tcp://localhost:9123/DataReceiver"
printf 'a\n\nb\n' > want
mono Example.exe server 9123 & s=$!
sleep 2; sleep 12 | $m > 2 & c=$!
sleep 2; $m < /dev/null
(for l in a '' b; do sleep 1; echo "$l"; done; sleep 2) | $m > 1
wait $c; kill $s
cmp want 1 && cmp want 2 && echo '1 passed, 0 failed' || { echo '0 passed, 1 failed'; exit 1; }
