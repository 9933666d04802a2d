#!/bin/bash
# Starts the program as a user does: the controller stand-in first, then the program under
# $DISPLAY (or Xvfb when there is none), with what it needs from stubs/.
cd "$(dirname "$0")"
[ -f out/MiniOS7Utility.exe ] || ./build.sh
here=$PWD
python3 -u stubs/controller.py out > out/controller.log 2>&1 &
ctl=$!
trap 'kill $ctl 2>/dev/null' EXIT
for i in $(seq 50); do grep -q "controllers ready" out/controller.log && break; sleep 0.1; done
# The search broadcasts to the address in the ini; here it stays on this machine.
python3 - out/MiniOS7Utility.ini <<'PY'
import os, sys, xml.etree.ElementTree as ET
p = sys.argv[1]
root = ET.parse(p).getroot() if os.path.exists(p) else ET.Element("xmlconfig")
if root.find("BroadcastIP") is None:
    ET.SubElement(root, "BroadcastIP").text = "127.255.255.255"
    ET.ElementTree(root).write(p)
PY
export MONO_IOMAP=all USERPROFILE=${USERPROFILE:-$HOME} LD_PRELOAD=$here/out/ptyioctl.so PATH=$here/stubs:$PATH
cd out
if [ -n "$DISPLAY" ]; then
    mono MiniOS7Utility.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono MiniOS7Utility.exe
fi
