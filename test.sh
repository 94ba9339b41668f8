#!/bin/sh
# Builds everything into out/ (the customisation root) and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build tests/GARDANIA.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
MONO_IOMAP=all mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/GARDANIA.Tests.dll -parallel none -noshadow "$@"
