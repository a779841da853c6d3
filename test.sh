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

# SFTP: Debian's OpenSSH server with its own host key and configuration, for a local test account.
sshd_dir=$(mktemp -d)
id -u dormemex-sftp >/dev/null 2>&1 || useradd -m -s /usr/sbin/nologin dormemex-sftp
echo 'dormemex-sftp:Sftp-Test-1' | chpasswd
install -d -o dormemex-sftp /home/dormemex-sftp/upload
ssh-keygen -q -t ed25519 -N '' -f "$sshd_dir/host_key"
# The upload trusts only host keys listed in ~/.ssh/known_hosts: list this server's new key.
mkdir -p ~/.ssh
ssh-keygen -R '[localhost]:2222' >/dev/null 2>&1 || true
echo "[localhost]:2222 $(cut -d' ' -f1,2 "$sshd_dir/host_key.pub")" >> ~/.ssh/known_hosts
cat > "$sshd_dir/sshd_config" <<CONFIG
Port 2222
ListenAddress 127.0.0.1
HostKey $sshd_dir/host_key
PidFile $sshd_dir/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM no
AllowUsers dormemex-sftp
Subsystem sftp internal-sftp
CONFIG
mkdir -p /run/sshd
/usr/sbin/sshd -D -f "$sshd_dir/sshd_config" -E "$sshd_dir/sshd.log" &
pids+=($!)
export SFTP_PORT=2222 SFTP_USER=dormemex-sftp SFTP_PASSWORD=Sftp-Test-1 SFTP_DIR=/home/dormemex-sftp/upload
for i in $(seq 30); do
  (exec 3<>/dev/tcp/127.0.0.1/2222) 2>/dev/null && break
  kill -0 "${pids[1]}" || { cat "$sshd_dir/sshd.log"; echo "sshd did not start"; exit 1; }
  sleep 1
done

dotnet test tests/DormeMex.Tests/DormeMex.Tests.csproj
