#!/bin/bash
# Plays kills through Try.cs and checks the Desperado stacks that it prints last.
passed=0 failed=0
check() {
    want=$1; shift
    got=$(dotnet run Try.cs -- "$@" | tail -n 1)
    if [ "$got" = "$want Desperado stacks" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $*: $got"; fi
}
check 2 "Bandit2Body(Clone)" BANDIT2_SPECIAL_ALT_NAME rings none rings
check 0 CommandoBody BANDIT2_SPECIAL_ALT_NAME rings
check 0 Bandit2Body BANDIT2_SPECIAL_NAME rings
echo "$passed passed, $failed failed"
[ $failed = 0 ]
