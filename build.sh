#!/bin/bash
# Builds the program into out/ with the stand-ins it needs beside it (see README).
set -e
cd "$(dirname "$0")"
dotnet build src/MiniOS7Utility.csproj -c Release -nologo -v q
mkdir -p out/bin
for c in stubs/native/*.c; do
    [ -e "$c" ] || continue
    n=$(basename "$c" .c)
    case "$n" in
        ptyioctl) gcc -shared -fPIC -O2 -o "out/$n.so" "$c" -ldl ;;
        *) gcc -shared -fPIC -O2 -o "out/lib$n.so" "$c" -lgdiplus -lpthread ;;
    esac
done
cp -r stubs/bin/. out/bin/ 2>/dev/null || true
chmod +x out/bin/*.exe out/bin/*/*/*.exe 2>/dev/null || true
