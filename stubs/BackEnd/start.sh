#!/usr/bin/env bash
# 启动后端替身：本机 https://localhost:5443（端口可用 BACKEND_PORT 改），
# 没有证书时用 openssl 生成 localhost 的自签名证书并让 Mono 信任它，然后在后台构建并启动，等到它应答。
set -euo pipefail
cd "$(dirname "$0")"
port="${BACKEND_PORT:-5443}"
mkdir -p .cert
if [ ! -f .cert/localhost.pem ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/O=BackEnd stand-in/CN=localhost" \
        -addext "subjectAltName=DNS:localhost" -keyout .cert/localhost.key -out .cert/localhost.pem 2>/dev/null
fi
# 先移除其他检出目录留下的替身证书（同名的证书会让 Mono 校验失败），再信任这一张
for hash in $(certmgr -list -c Trust | awk '/Subject Name:.*BackEnd stand-in/ { found = 1 } /Unique Hash:/ && found { print $3; found = 0 }'); do
    certmgr -del -c Trust "$hash" > /dev/null
done
for file in "$HOME"/.config/.mono/new-certs/Trust/*; do
    if openssl x509 -noout -subject -in "$file" 2>/dev/null | grep -q "BackEnd stand-in"; then
        rm -f "$file"
    fi
done
cert-sync --quiet --user .cert/localhost.pem
if [ -f .cert/backend.pid ]; then
    kill "$(cat .cert/backend.pid)" 2>/dev/null || true
fi
dotnet build -nologo -v q BackEnd.csproj
nohup dotnet bin/Debug/net10.0/BackEnd.dll --port "$port" > .cert/backend.log 2>&1 &
echo $! > .cert/backend.pid
for _ in $(seq 1 60); do
    kill -0 "$(cat .cert/backend.pid)" 2>/dev/null || break
    code=$(curl -s -o /dev/null -w '%{http_code}' --cacert .cert/localhost.pem "https://localhost:$port/so/login" || true)
    if [ "$code" != "000" ]; then
        echo "back-end stand-in on https://localhost:$port (pid $(cat .cert/backend.pid))"
        exit 0
    fi
    sleep 1
done
cat .cert/backend.log
exit 1
