using System;
using System.Net;
namespace Firewall
{
class Feedback
{
public static void ReportaErro(string mensagem_erro)
{
using (WebClient wc = new WebClient())
{
// A null message is sent as empty, and the text is escaped to fit the query string. A report that
// can't be sent is dropped, so the caller still shows the error and exits.
try
{
wc.DownloadString("http://reports.example/bug.php?r=" + Uri.EscapeDataString(mensagem_erro ?? string.Empty));
}
catch (WebException)
{
}
}
}
}
}
