#!/usr/bin/env bash
# Builds the launcher and runs each job as a user does, with the GoodBloxApp.exe stand-in beside it.
cd "$(dirname "$0")" && dotnet build src -v q -nologo || exit 1
passed=0 failed=0
# check PROGRAM STAND_IN_OUTPUT ARGS...: the launcher must exit 0, start PROGRAM and hand on exactly what the stand-in printed
check()
{
	expected="GoodBlox Launcher 1.0
GoodBlox $1 is now starting..
$2" last="GoodBlox $1 is now loading.."
	shift 2
	# the stand-in writes to the same output, so the launcher's last line may come before or after its lines
	if out=$(src/bin/Debug/net10.0/LauncherXP "$@" </dev/null) && grep -qxF "$last" <<<"$out" && [ "$(grep -vxF "$last" <<<"$out")" = "$expected" ]
	then passed=$((passed + 1))
	else failed=$((failed + 1)); printf 'FAILED: %s\n%s\n' "$expected" "$out"
	fi
}
check Studio 'GoodBloxApp.exe started with 0 arguments:'
check Client 'GoodBloxApp.exe started with 3 arguments:
-script
http://localhost/join.ashx?placeId=5
-play' "goodbloxplayer:$(printf '%s' '-script http://localhost/join.ashx?placeId=5 -play' | base64 -w0)"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
