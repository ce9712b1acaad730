#!/bin/bash
# 启动服务器替身 (stubs/GameServer)，等它在 127.0.0.1:18080 上听着，再启动游戏 (example)；游戏退出后停掉服务器。
# ./example/run.sh --no-server 只启动游戏：取不到服务器列表，提示后 5 秒自动退出。
cd "$(dirname "$0")/.." || exit 1
dotnet build -v q -nologo stubs/GameServer || exit 1
dotnet build -v q -nologo example || exit 1
if [ "$1" != "--no-server" ]; then
    dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll &
    server=$!
    trap 'kill $server' EXIT
    until (echo > /dev/tcp/127.0.0.1/18080) 2>/dev/null; do kill -0 $server || exit 1; sleep 0.2; done
fi
dotnet example/bin/Debug/net10.0/Example.dll
