#!/usr/bin/env bash
# Starts the installer here, under Xvfb, against the stand-ins in stubs/: a scratch registry whose
# LocalMachine SOFTWARE\Paint.NET TARGETDIR names a folder that holds the stand-in PaintDotNet.exe.
# Flags are handed on: bash start.sh /silent /license
set -e
cd "$(dirname "$0")"
dotnet build src/Install.csproj -nologo -v q
dotnet build stubs/PaintDotNet/PaintDotNet.csproj -nologo -v q
scratch=${SCRATCH:-/tmp/install-run}
mkdir -p "$scratch/registry" "$scratch/editor"
cp stubs/PaintDotNet/bin/Debug/net48/PaintDotNet.exe "$scratch/editor/"
export MONO_IOMAP=all MONO_REGISTRY_PATH="$scratch/registry"
csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\Paint.NET\").SetValue(\"TARGETDIR\", \"$scratch/editor\");"
xvfb-run -a mono src/bin/Debug/net48/Install.exe "$@"
