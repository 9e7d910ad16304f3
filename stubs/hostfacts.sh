#!/usr/bin/env bash
# Host facts: writes into Mono's registry (the one under MONO_REGISTRY_PATH when that is set) what a
# Windows host would hold: one network interface 127.0.0.1/255.0.0.0 under
# SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces (the values GaucheService reads) and,
# when a vCenter port is given, the vCenter service's key and the product's vCenter port setting.
# Usage: stubs/hostfacts.sh [VCENTER_PORT]
set -euo pipefail
VCENTER_PORT="${1:-}" csharp -e '
var lm = Microsoft.Win32.Registry.LocalMachine;
var nic = lm.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\{6A1F0C2E-0000-4000-8000-000000000001}");
nic.SetValue("EnableDHCP", 0);
nic.SetValue("IPAddress", new string[] { "127.0.0.1" });
nic.SetValue("SubnetMask", new string[] { "255.0.0.0" });
nic.Close();
string port = Environment.GetEnvironmentVariable("VCENTER_PORT");
if (port != "") {
    lm.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\vpxd").Close();
    var settings = lm.CreateSubKey(@"SOFTWARE\EVLATRO\SolteDex");
    settings.SetValue("VCenterPort", int.Parse(port));
    settings.Close();
}
'
