#!/bin/sh
# Writes into Mono's registry files the keys PAU's checkers read, as the .NET Framework 4.8, VSTO 4.0 runtime and Word
# installers write them on Windows. HKLM: $MONO_REGISTRY_PATH/LocalMachine (Mono's default /etc/mono/registry), HKCU:
# ~/.mono/registry/CurrentUser. Mono keeps a key as a lower-case folder holding values.xml.
# $1: the file registered as winword.exe, whose file version is the Word version (default: the Word stand-in).
WORD_EXE="${1:-$(cd "$(dirname "$0")/.." && pwd)/stubs/Office/bin/Release/net48/Microsoft.Office.Interop.Word.dll}"
key() { # key <folder> <value elements>
  mkdir -p "$1" && printf '<values>\n%s\n</values>\n' "$2" > "$1/values.xml"
}
HKLM="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software"
INSTALLED='<value name="Install" type="int">1</value>'
key "$HKLM/microsoft/net framework setup/ndp/v4/full" "$INSTALLED<value name=\"Version\" type=\"string\">4.8.04084</value>"
for vsto in "$HKLM/microsoft/vsto runtime setup/v4r" "$HKLM/wow6432node/microsoft/vsto runtime setup/v4r"; do
  key "$vsto" "$INSTALLED<value name=\"Version\" type=\"string\">10.0.60910</value>"
done
key "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/app paths/winword.exe" "<value name=\"\" type=\"string\">$WORD_EXE</value>"
