#!/bin/bash
# Installs what the build and the tests need (Debian packages), then builds into out/.
set -e
cd "$(dirname "$0")"
pkgs="mono-complete libgdiplus xvfb xauth gcc python3"
if ! dpkg -s $pkgs > /dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $pkgs > /dev/null
fi
./build.sh
