#!/usr/bin/env bash
# Builds and runs every test: starts the stand-in servers and an X display (Xvfb :99) first.
set -e
cd "$(dirname "$0")/.."
bash stubs/servers.sh
if ! pgrep -f "Xvfb :99" >/dev/null; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
fi
for i in $(seq 50); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.2; done
DISPLAY=:99 MONO_IOMAP=all dotnet test tests/MiriNix.Tests
