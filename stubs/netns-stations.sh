#!/bin/sh
# Stands in for three PCs on one LAN, for trying the network by hand (run as root, on this machine).
# Each station has its own network namespace zd-a, zd-b, zd-c, joined through veth pairs to a bridge
# in the namespace zd-lan, with the address 10.77.0.1, .2, .3; its own hosts file
# (/etc/netns/zd-X/hosts names station-a, -b, -c); and its own host name, set by `run` in a new UTS
# namespace. In Settings > Network the server's host name is station-a.
#   sh stubs/netns-stations.sh up                       make the namespaces
#   sh stubs/netns-stations.sh run a /tmp/home-a :113   start the program as station-a
#   sh stubs/netns-stations.sh down                     remove them
set -e
case "$1" in
up)
    ip netns add zd-lan
    ip -n zd-lan link add br0 type bridge
    ip -n zd-lan link set br0 up
    i=1
    for s in a b c; do
        ip netns add zd-$s
        ip link add veth0 netns zd-$s type veth peer name zd-$s netns zd-lan
        ip -n zd-lan link set zd-$s master br0 up
        ip -n zd-$s addr add 10.77.0.$i/24 dev veth0
        ip -n zd-$s link set veth0 up
        ip -n zd-$s link set lo up
        mkdir -p /etc/netns/zd-$s
        printf '127.0.0.1 localhost\n10.77.0.1 station-a\n10.77.0.2 station-b\n10.77.0.3 station-c\n' > /etc/netns/zd-$s/hosts
        i=$((i + 1))
    done
    ;;
run)
    dir=$(cd "$(dirname "$0")/.." && pwd)
    mkdir -p "$3"
    exec ip netns exec zd-$2 unshare --uts sh -c "hostname station-$2 && cd '$dir/src/bin/Debug/net48' && HOME='$3' DISPLAY='$4' MONO_IOMAP=all exec mono ZalleDor.exe"
    ;;
down)
    for s in a b c; do
        ip netns del zd-$s 2>/dev/null || true
        rm -rf /etc/netns/zd-$s
    done
    ip netns del zd-lan 2>/dev/null || true
    ;;
esac
