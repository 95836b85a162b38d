#!/usr/bin/env bash
# Runs both jobs through the example, stubs/ first on PATH, and checks what wevtutil.exe received.
cd "$(dirname "$0")"
dotnet build src >/dev/null && dotnet build example >/dev/null || exit 1
export PATH="$PWD/stubs:$PATH" WEVTUTIL_LOG="$PWD/test.log"
failed=0
check() # the line wevtutil.exe must receive, then the example's parameters
{
    rm -f "$WEVTUTIL_LOG"
    mono example/bin/Debug/net48/Example.exe "${@:2}" src/bin/Debug/net48/ManifestInstaller.dll
    [ "$(cat "$WEVTUTIL_LOG")" = "$1" ] || { failed=1; echo "FAIL: ${*:2}"; }
}
check "[im][my app.man]" "/manifest=my app.man"
check "[um][my app.man]" /u "/manifest=my app.man"
check "[im][]"
check "[im][my app.man]" '/manifest=my "app.man'
exit $failed
