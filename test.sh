#!/usr/bin/env bash
pass=0
fail=0
check()
{
    if grep -qE "$2" <<< "$1"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $2"; fi
}
out=$(dotnet run --project src/Example1 </dev/null 2>&1)
check "$out" "^Agilent SAn IVI-COM driver \(stand-in\)$"
check "$out" "^Identifier:  AgilentSAn  Revision: 1.0$"
check "$out" "^InstrumentModel: N9020A  FirmwareRevision: A.01.00  Serial#: SIM0000001$"
check "$out" "^ErrorQuery: 0, No error$"
check "$out" "^Closing initialized driver...$"
tmp=$(mktemp -d)
cp -r src stubs "$tmp"
sed -i 's/Simulate=true/Simulate=false/' "$tmp/src/Example1/AnalyzerDemo.cs"
out=$(dotnet run --project "$tmp/src/Example1" </dev/null 2>&1)
check "$out" "^  No instrument I/O here: cannot open GPIB0::18::INSTR$"
check "$(grep -c Closing <<< "$out")" "^0$"
rm -rf "$tmp"
echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
