#!/bin/sh
# Writes into Mono's registry files (HKLM: /etc/mono/registry or $MONO_REGISTRY_PATH, HKCU: ~/.mono/registry)
# the keys PAU's checkers read, as the .NET Framework 4.8, VSTO 4.0 runtime and Word installers write them on Windows.
# $1: the file registered as winword.exe, whose file version is the Word version (default: the Word stand-in).
WORD_EXE="${1:-$(cd "$(dirname "$0")/.." && pwd)/stubs/Office/bin/Release/net48/Microsoft.Office.Interop.Word.dll}" csharp -e '
var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
k.SetValue("Install", 1); k.SetValue("Version", "4.8.04084");
foreach (string p in new[] { @"SOFTWARE\Microsoft\VSTO Runtime Setup\v4R", @"SOFTWARE\Wow6432Node\Microsoft\VSTO Runtime Setup\v4R" }) { k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(p); k.SetValue("Install", 1); k.SetValue("Version", "10.0.60910"); }
Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe").SetValue("", Environment.GetEnvironmentVariable("WORD_EXE"));
'
