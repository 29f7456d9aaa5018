/*
 * When the user is an administrator, adds a Windows Firewall allow rule for normevan.exe in the
 * working directory, unless a rule with the same name already exists or the file is missing. Both
 * firewall calls go through COM objects created from ProgIDs. A failure in either one reports the
 * error through Feedback, prints a message and exits with code 1. Otherwise the program exits with
 * 0.
 */
using System;
using NetFwTypeLib;
using System.Security.Principal;

namespace Firewall
{
class Program
{
/// <summary>
/// Read once at startup, so the executable is looked up in the directory the process was started
/// from.
/// </summary>
public static string diretorio = Environment.CurrentDirectory;
public static string NomeRegraFirewall = "NormeVan Launcher Ultima Online";

static void Main(string[] args)
{
// The && chain short-circuits, so the rule list is read only for an administrator, and the file
// check runs only when no rule has that name.
if (EhAdministrador() && !ExisteNoFirewall(NomeRegraFirewall) && System.IO.File.Exists(diretorio + "\\normevan.exe"))
AddFirewall(NomeRegraFirewall, diretorio + "\\normevan.exe");

Environment.Exit(0);
}

public static void AddFirewall(string title, string path)
{
try
{
INetFwRule2 inboundRule = (INetFwRule2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
inboundRule.Name = title;
inboundRule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
inboundRule.Description = string.Format("Permite o {0}", title);
inboundRule.ApplicationName = path;
inboundRule.Enabled = true;
// The string "All" makes the rule apply to every interface type.
inboundRule.InterfaceTypes = "All";
var mgr = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
mgr.Rules.Add(inboundRule);
}
catch (Exception ex)
{
Feedback.ReportaErro(
"Erro: 1044. " + ex.Message);
Console.WriteLine("Ocorreu um problema e o Launcher sera fechado. Erro: 1044.");
Environment.Exit(1);
}
}

public static bool ExisteNoFirewall(string title)
{
try
{
var fwPolicy2 = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
foreach (INetFwRule r in fwPolicy2.Rules)
{
// The match ignores case and compares only names, so a rule called "normevan launcher ultima
// online" that points to another path still counts as existing.
if (string.Compare(r.Name, title, true) == 0)
return true;
}
}
catch (Exception ex)
{
Feedback.ReportaErro(
"Erro: 1045. " + ex.Message);
Console.WriteLine("Ocorreu um problema e o Launcher sera fechado. Erro: 1045.");
Environment.Exit(1);
}

// This line is reached only when the scan finishes with no match, because every error path exits
// above.
return false;
}

public static bool EhAdministrador()
{
return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
}
}
}
