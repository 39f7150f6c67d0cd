#!/usr/bin/env bash
# 构建并运行全部测试：先启动后端替身，再在 Xvfb 下用 Mono 运行 xunit 控制台
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/BackEnd/start.sh
dotnet build -nologo -v q GalvitoImport.sln
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
output=$(mktemp)
status=0
timeout 900 xvfb-run -a mono "$runner" tests/GalvitoImport.Tests/bin/Debug/net48/GalvitoImport.Tests.dll 2>&1 | tee "$output" || status=$?
# xunit 的汇总行 "Total: N, Errors: N, Failed: N, Skipped: N" 换成 "N passed, N failed, N skipped"
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$output" |
    awk '{ print "xunit: " ($1 - $2 - $3 - $4) " passed, " ($2 + $3) " failed, " $4 " skipped" }'
rm -f "$output"
exit $status
