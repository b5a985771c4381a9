#!/bin/bash
# Restores, builds and runs every test; ends with the line "N passed, N failed".
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
rm -rf TestResults
dotnet test tests/GenericTrackingSystem.Tests/GenericTrackingSystem.Tests.csproj --logger trx --results-directory TestResults "$@"
rc=$?
passed=0; failed=0
for trx in TestResults/*.trx; do
  [ -f "$trx" ] || continue
  counters=$(grep -o '<Counters [^>]*>' "$trx")
  p=$(sed -n 's/.* passed="\([0-9]*\)".*/\1/p' <<< "$counters"); f=$(sed -n 's/.* failed="\([0-9]*\)".*/\1/p' <<< "$counters")
  passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
done
echo "$passed passed, $failed failed"
exit $rc
