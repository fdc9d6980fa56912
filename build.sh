#!/usr/bin/env bash
# Builds everything (Enterprise.sln) and runs all the tests under Xvfb.
#   bash build.sh            output in ./artifacts (ART=/some/dir bash build.sh to put it elsewhere)
set -e
cd "$(dirname "$0")"
ART="${ART:-$PWD/artifacts}"
dotnet build --artifacts-path "$ART" Enterprise.sln
cd "$ART/bin/Tests/debug"
rm -f TestResults.xml
# The runner is a copy beside Tests.dll (see tests/Tests.csproj), so that the tests'
# Application.StartupPath holds AutoUpdate.exe, the INI library and the .config files.
set +e
xvfb-run -a mono xunit.console.exe Tests.dll -noshadow -xml TestResults.xml
rc=$?
set -e
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse("TestResults.xml").getroot().find("assembly")
except (OSError, ET.ParseError):
    sys.exit("Tests: no results written")
print("Tests: %s passed, %s failed, %s skipped" % (a.get("passed"), a.get("failed"), a.get("skipped")))
PY
exit $rc
