// Stand-in for Windows COM activation and the Windows Firewall, which these machines lack. Inside namespace
// Firewall, Type.GetTypeFromProgID is found before System.Type and gives the classes below; the rules are kept
// in firewall.txt in the current folder, one a line, fields split by tabs.
using System;
using System.Collections;
using System.IO;
using NetFwTypeLib;

namespace Firewall
{
static class Type
{
public static System.Type GetTypeFromProgID(string progID)
{
if (progID == "HNetCfg.FWRule")
return typeof(RegraFirewall);
if (progID == "HNetCfg.FwPolicy2")
return typeof(PoliticaFirewall);
return null;
}
}

class RegraFirewall : INetFwRule2
{
public string Name { get; set; }
public string Description { get; set; }
public string ApplicationName { get; set; }
public string InterfaceTypes { get; set; }
public bool Enabled { get; set; }
public NET_FW_ACTION_ Action { get; set; }
}

class PoliticaFirewall : INetFwPolicy2, INetFwRules
{
const string arquivo = "firewall.txt";

public INetFwRules Rules { get { return this; } }

public void Add(INetFwRule rule)
{
INetFwRule2 regra = (INetFwRule2)rule;
File.AppendAllText(arquivo, string.Join("\t", regra.Name, regra.Description, regra.ApplicationName,
regra.InterfaceTypes, regra.Enabled, regra.Action) + Environment.NewLine);
}

// No file means no rules.
public IEnumerator GetEnumerator()
{
if (!File.Exists(arquivo))
yield break;
foreach (string linha in File.ReadAllLines(arquivo))
yield return new RegraFirewall { Name = linha.Split('\t')[0] };
}
}
}
