#!/usr/bin/env bash
# Builds DraraVik and its tests, brings up MariaDB and the stand-ins of stubs/, and runs the tests.
set -e
cd "$(dirname "$0")"
dotnet build tests/DraraVik.Tests -nologo -v q
source stubs/servicos.sh "$PWD/tests/DraraVik.Tests/bin/Debug/net48"
DOTNET_CLI_UI_LANGUAGE=en LD_PRELOAD="$DRARAVIK_SHIM" dotnet test tests/DraraVik.Tests --no-build -nologo
