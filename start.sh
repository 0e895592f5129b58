#!/usr/bin/env bash
# Builds the updater and the stand-ins, lays the device folder device/ and runs the updater in it.
set -e
cd "$(dirname "$0")"
dotnet build src -o out
gcc -shared -fPIC -o out/libcoredll.so stubs/coredll/coredll.c
dotnet build stubs/GalvaVio.Mobile.UI -o "device/Program Files/Drarador"
mkdir -p "device/Application Data"
cd device
export MONO_XSYNC=1  # draws each label at once, as the device does, while the update holds the UI thread
if [ -n "$DISPLAY" ]; then mono ../out/Galvavio.Mobile.AutoUpdate.exe; else xvfb-run -a mono ../out/Galvavio.Mobile.AutoUpdate.exe; fi
