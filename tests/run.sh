#!/bin/bash
# Builds everything and runs the tests under Mono with Xvfb; fails when a test fails.
set -e
cd "$(dirname "$0")/.."
dotnet build FenreNo.slnx -nologo -v q
export MONO_IOMAP=all
PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a -s "-screen 0 2400x1400x24" mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/FenreNo.Tests/bin/Debug/net48/FenreNo.Tests.dll -noshadow "$@"
