using System;
using System.Net;
namespace Firewall
{
class Feedback
{
public static void ReportaErro(string mensagem_erro)
{
WebClient wc = new WebClient();
// A null message is sent as empty, and the text is escaped to fit the query string.
wc.DownloadString("http://reports.example/bug.php?r=" + Uri.EscapeDataString(mensagem_erro ?? string.Empty));
}
}
}
