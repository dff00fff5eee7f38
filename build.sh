#!/usr/bin/env bash
# Builds every project of LE that compiles and, with "test", runs the xunit tests under Mono.
#   bash build.sh          build
#   bash build.sh test     build, then run the tests (last line: "N passed, N failed")
# Projects in PROGRESS do not compile as a whole yet: their error count is printed, and the build goes on.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

PROJECTS=(
  001_DORBENIX/DORBENIX.csproj
  002_Freedb/Freedb.csproj
  004_SQLSetup/SQLSetup.csproj
  003_LE/LE.csproj
  $(ls stubs/*/*.csproj 2>/dev/null)
  tests/LE.Tests.csproj
)
PROGRESS=(
)

status=0
for p in "${PROJECTS[@]}"; do
  if ! out=$(dotnet build "$p" -nologo -v q 2>&1); then
    echo "$out" | grep -E "error|Error" | sort -u | head -50
    echo "BUILD FAILED: $p"
    status=1
  else
    echo "built: $p"
  fi
done
for p in "${PROGRESS[@]+"${PROGRESS[@]}"}"; do
  out=$(dotnet build "$p" -nologo -v q 2>&1)
  n=$(echo "$out" | grep -E ": error [A-Z]+[0-9]+" | sort -u | wc -l)
  echo "progress: $p has $n compile errors"
done
[ $status -ne 0 ] && exit $status

if [ "${1:-}" = "test" ]; then
  runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
  log=$(mktemp)
  # the tests get a home, a Mono registry and a temporary folder of their own, so nothing of the user's or of
  # another run is read or changed
  export HOME=$(mktemp -d) MONO_REGISTRY_PATH=$(mktemp -d) TMPDIR=$(mktemp -d)
  # the printer stand-in (a CUPS queue); the tests of printing need it, the rest run without it
  bash stubs/Printer/start.sh >/dev/null 2>&1 || echo "printer stand-in not started: the print tests will fail"
  xvfb-run -a mono "$runner" tests/bin/Debug/LE.Tests.dll -noshadow -parallel none 2>&1 | tee "$log"
  total=$(grep -oE "Total: [0-9]+" "$log" | awk '{s+=$2} END {print s+0}')
  failed=$(grep -oE "(Failed|Errors): [0-9]+" "$log" | awk '{s+=$2} END {print s+0}')
  rm -f "$log"
  [ "$total" -eq 0 ] && failed=1
  echo "$((total - failed)) passed, $failed failed"
  [ "$failed" -eq 0 ] || exit 1
fi
