#!/usr/bin/env bash
# 构建并运行测试：Mono 和 Xvfb 下的 xunit 控制台运行器，最后打印 "N passed, N failed"
set -u
cd "$(dirname "$0")/.."
dotnet build tests/InteractiveAnsweringSystem.Tests -v q -nologo || exit 1
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
out=$(mktemp)
MONO_IOMAP=all ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$PWD/stubs/asound.conf \
  xvfb-run -a -s "-screen 0 1600x900x24" \
  mono "$runner" tests/InteractiveAnsweringSystem.Tests/bin/Debug/net48/InteractiveAnsweringSystem.Tests.dll | tee "$out"
rc=${PIPESTATUS[0]}
total=$(grep -o 'Total: [0-9]*' "$out" | grep -o '[0-9]*' || echo 0)
failed=$(grep -o 'Failed: [0-9]*' "$out" | grep -o '[0-9]*' || echo 0)
errors=$(grep -o 'Errors: [0-9]*' "$out" | grep -o '[0-9]*' || echo 0)
echo "$((total - failed)) passed, $((failed + errors)) failed"
rm -f "$out"
exit $rc
