#!/usr/bin/env bash
# Builds every part and runs all tests (under Mono, inside Xvfb). Needs MariaDB set up as in README.md.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build SOLLEVO.slnx -nologo -v q
MONO_IOMAP=all timeout 1800 xvfb-run -a mono bin/xunit.console.exe bin/SOLLEVO.Tests.dll -noappdomain -parallel none | tee /tmp/sollevo-tests.log
# A plain closing line: "N passed, N failed".
awk '/Total: /{gsub(",","");for(i=1;i<=NF;i++){if($i=="Total:")t=$(i+1);if($i=="Failed:")f=$(i+1);if($i=="Errors:")e=$(i+1)}} END{print t-f-e " passed, " f+e " failed"}' /tmp/sollevo-tests.log
