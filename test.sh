#!/bin/bash
# Runs the tests under Xvfb in tests/out/, a copy of the program's folder; the tests start the
# controller stand-in themselves.
set -e
cd "$(dirname "$0")"
dotnet build tests/MiniOS7Utility.Tests.csproj -c Release -nologo -v q
cp -r out/*.so out/bin tests/out/
cd tests/out
rm -f MiniOS7Utility.ini tools.log
export MONO_IOMAP=all USERPROFILE=${USERPROFILE:-$HOME} LD_PRELOAD=$PWD/ptyioctl.so PATH=$PWD/../../stubs:$PATH
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe MiniOS7Utility.Tests.dll -noappdomain -parallel none | tee xunit.log
rc=${PIPESTATUS[0]}
grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" xunit.log | tail -1 |
    awk -F'[:,] *' '{ print $2 - $4 - $6 - $8 " passed, " $6 + $4 " failed" }'
exit $rc
