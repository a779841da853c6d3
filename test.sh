#!/usr/bin/env bash
# Builds the library, the stand-ins and the example, then runs every test.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build example/Example.csproj
dotnet test tests/DormeMex.Tests/DormeMex.Tests.csproj
