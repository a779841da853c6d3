#!/usr/bin/env bash
# Builds the library, the stand-ins and the example, starts the servers the tests use on
# 127.0.0.1, runs every test, and stops the servers again.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build example/Example.csproj

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT

# Channel-manager stand-in (stubs/YieldPlanet).
python3 stubs/YieldPlanet/server.py 18443 &
pids+=($!)
export YIELDPLANET_URL=https://localhost:18443/XmlServices/ChannelManager/v3.6.asmx
for i in $(seq 120); do
  curl -sf https://localhost:18443/state >/dev/null && break
  kill -0 "${pids[0]}" || { echo "channel-manager stand-in did not start"; exit 1; }
  sleep 1
done

dotnet test tests/DormeMex.Tests/DormeMex.Tests.csproj
