#!/bin/bash
# Builds the program, its tests and the stand-ins, runs the tests under Xvfb and prints a summary.
set -e
cd "$(dirname "$0")/.."
make -s -C stubs
xbuild /nologo /verbosity:quiet tests/UT_5510A.Tests.csproj
status=0
xvfb-run -a env LD_PRELOAD="$PWD/stubs/libmodem_lines.so" \
    nunit-console -nologo -noshadow -xml=tests/bin/TestResult.xml tests/bin/Debug/UT_5510A.Tests.dll || status=$?
read -r total errors failures < <(grep -o '<test-results [^>]*' tests/bin/TestResult.xml |
    sed 's/.* total="\([0-9]*\)" errors="\([0-9]*\)" failures="\([0-9]*\)".*/\1 \2 \3/')
echo "$((total - errors - failures)) passed, $((errors + failures)) failed"
exit $status
