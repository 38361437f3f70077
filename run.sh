#!/bin/sh
# Builds FileMan22 and starts it from run/, the working folder that holds its files under their
# Windows names (see README). Delete run/ to start over.
set -e
cd "$(dirname "$0")"
dotnet build src/FileMan22.csproj -nologo -v q
if [ ! -d run ]; then
  mkdir run
  cp src/skins/skin.jpg 'run/c:\MVATM\skins\skin.jpg'
  cp -r stubs/game run/game
fi
export FONTCONFIG_FILE="$PWD/stubs/fonts.conf"
cd run
exec mono ../src/bin/Debug/net48/FileMan22.exe
