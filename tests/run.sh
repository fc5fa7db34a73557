#!/usr/bin/env bash
# Builds the installer, the editor stand-in and the tests, then runs the tests under Mono in Xvfb,
# with scratch folders for the registry (LocalMachine) and the Documents folder ($HOME).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Install.Tests/Install.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
scratch=$(mktemp -d)
mkdir -p "$scratch/home"
MONO_IOMAP=all MONO_REGISTRY_PATH="$scratch/registry" HOME="$scratch/home" TMPDIR="$scratch" xvfb-run -a \
  mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/Install.Tests/bin/Debug/net48/Install.Tests.dll -noshadow "$@" | tee "$scratch/out"
# The summary as a plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$scratch/out" |
  awk '{ print $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
