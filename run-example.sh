#!/usr/bin/env bash
# Starts the stand-in exchange (stubs/) on 127.0.0.1:8731, runs the example against it, stops it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build EDE2.sln -nologo -v q >/dev/null
mono stubs/bin/Debug/net48/Stub.exe http://127.0.0.1:8731/ >/dev/null &
stub=$!
trap 'kill $stub' EXIT
until (echo >/dev/tcp/127.0.0.1/8731) 2>/dev/null; do sleep 0.2; done
cd example/bin/Debug/net48
MONO_IOMAP=all mono Example.exe
