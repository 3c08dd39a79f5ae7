#!/usr/bin/env bash
# Runs a command inside a private network namespace, with the stand-ins of stubs/StandIns (the UPnP
# router and the update feed at www.portworks.example) answering there, so that the program's SSDP
# search never leaves the machine. Needs root, and the stand-ins built (dotnet build UPnPPW.slnx).
# Usage: stubs/netns-run.sh COMMAND [ARGS...]
# Environment: ROUTER_EXTERNAL_IP (the router's external address), FEED_VERSION (the feed's version).
set -u
here=$(cd "$(dirname "$0")" && pwd)
standins="$here/StandIns/bin/Debug/net10.0/StandIns.dll"
ns="upnppw$$"
addr=10.77.0.1
pids=()

cleanup() {
  for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null; done
  wait 2>/dev/null
  ip netns del "$ns" 2>/dev/null
  rm -rf "/etc/netns/$ns"
}
trap cleanup EXIT
trap 'exit 130' INT TERM

[ -f "$standins" ] || { echo "netns-run: build the stand-ins first: dotnet build UPnPPW.slnx" >&2; exit 2; }
ip netns add "$ns" || exit 2
mkdir -p "/etc/netns/$ns"
printf '127.0.0.1 localhost\n%s %s\n%s www.portworks.example\n' "$addr" "$(hostname)" "$addr" > "/etc/netns/$ns/hosts"
ip netns exec "$ns" sh -c "ip link set lo up && ip link add v0 type veth peer name v1 &&
  ip addr add $addr/24 dev v0 && ip link set v0 up && ip link set v1 up && ip route add default dev v0" || exit 2

export ROUTER_EXTERNAL_IP="${ROUTER_EXTERNAL_IP:-198.51.100.23}"
ip netns exec "$ns" dotnet "$standins" router "$addr" 49152 "$ROUTER_EXTERNAL_IP" & pids+=($!)
ip netns exec "$ns" dotnet "$standins" feed 80 "${FEED_VERSION:-3.1D}" & pids+=($!)
for port in 49152 80; do
  for _ in $(seq 100); do
    ip netns exec "$ns" bash -c "echo > /dev/tcp/$addr/$port" 2>/dev/null && break
    sleep 0.1
  done
done

UPNPPW_NETNS="$ns" ip netns exec "$ns" "$@"
