#!/usr/bin/env bash
# Builds both programs, then runs them under Mono as a user would and checks what they print and
# their exit codes. Ends with "N passed, N failed"; exits non-zero when a check fails.
cd "$(dirname "$0")" || exit 2
dotnet build -nologo -v q || exit 1
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT
passed=0 failed=0

# check NAME RC STDOUT STDERR COMMAND...: runs COMMAND and compares its exit code and output.
check() {
  local name=$1 rc=$2 out=$3 err=$4; shift 4
  "$@" >"$tmp/out" 2>"$tmp/err"; local got=$?
  if [[ $got == "$rc" && $(<"$tmp/out") == "$out" && $(<"$tmp/err") == "$err" ]]; then
    passed=$((passed + 1)); echo "ok   $name"
  else
    failed=$((failed + 1)); echo "FAIL $name: exit $got, stdout:"; cat "$tmp/out"; echo "stderr:"; cat "$tmp/err"
  fi
}

install -D -m 755 "stubs/Ixtelin Updater.sh" "/Program Files (x86)/Ixtelin/Update Tool/Ixtelin Updater.exe"
check "001 starts the updater, waits for it and exits 0" 0 "Ixtelin Updater ran (arguments: )" "" \
  mono 001_IxtelinStart/bin/Debug/net48/IxtelinStart.exe

family=002_SystemFamilyDetectionConsole/bin/Debug/net48/SystemFamilyDetectionConsole.exe
sop="
Ixtelin System Detecter - Console version v1.0.0.0
===============================================================
SOP:
xxxxxx.exe YYYYYYYY
YYYYYYYY can be any string and any length you want to compare in SystemFamily."
check "002 prints its SOP without an argument and exits 1" 1 "$sop" "" mono "$family"
check "002 refuses two arguments, prints its SOP and exits 1" 1 \
  "Wrong input, Please reduce parameters or check SOP.
$sop" "" mono "$family" thinkpad x1

echo "ThinkPad X1 Carbon Gen 9" >"$tmp/product_family"
export DMI_ID_DIR=$tmp
check "002 finds its argument in SystemFamily, ignoring case" 0 "Found thinkpad in ThinkPad X1 Carbon Gen 9" "" \
  mono "$family" thinkpad
check "002 reports an argument that SystemFamily lacks" 1 "" "Cannot find Latitude in ThinkPad X1 Carbon Gen 9" \
  mono "$family" Latitude

echo "$passed passed, $failed failed"
((failed == 0))
