// Stand-in for the Bip!Kampány SMS gateway (api.bipkampany.hu), which cannot be reached from here: a small HTTP
// server on 127.0.0.1 that answers the balance query "GET /getbalance?key=<API key>" with "balance=<amount>&currency=HUF",
// the balance it keeps for that key, or 403 "error=unknown key". The program reaches it as its HTTP proxy
// (App.config: system.net/defaultProxy), so requests come proxy-style with the absolute URI in the request line;
// plain "/getbalance?..." requests are answered too.
// Usage: SmsGateway <port> <key>=<balance> ...   e.g. SmsGateway 14340 demo=12500.00
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

var balances = new Dictionary<string, decimal>();
foreach (string arg in args.Skip(1))
{
    string[] kv = arg.Split('=', 2);
    balances[kv[0]] = decimal.Parse(kv[1], CultureInfo.InvariantCulture);
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{args[0]} with {balances.Count} account(s)");
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => Serve(client));
}

void Serve(TcpClient client)
{
    using (client)
    using (NetworkStream stream = client.GetStream())
    {
        var reader = new StreamReader(stream, Encoding.ASCII);
        string requestLine = reader.ReadLine() ?? "";
        while (!string.IsNullOrEmpty(reader.ReadLine())) { }   // the headers: nothing in them matters here
        string[] parts = requestLine.Split(' ');
        int status = 404;
        string body = "error=not found";
        if (parts.Length >= 2 && parts[0] == "GET")
        {
            Uri uri = new Uri(new Uri("http://api.bipkampany.hu/"), parts[1]);
            string key = System.Web.HttpUtility.ParseQueryString(uri.Query)["key"] ?? "";
            if (uri.AbsolutePath == "/getbalance")
            {
                if (balances.TryGetValue(key, out decimal balance))
                {
                    status = 200;
                    body = "balance=" + balance.ToString("0.00", CultureInfo.InvariantCulture) + "&currency=HUF";
                }
                else
                {
                    status = 403;
                    body = "error=unknown key";
                }
            }
        }
        Console.WriteLine($"{requestLine} -> {status} {body}");
        byte[] content = Encoding.UTF8.GetBytes(body);
        string head = $"HTTP/1.1 {status} {(status == 200 ? "OK" : status == 403 ? "Forbidden" : "Not Found")}\r\n" +
            $"Content-Type: text/plain; charset=utf-8\r\nContent-Length: {content.Length}\r\nConnection: close\r\n\r\n";
        stream.Write(Encoding.ASCII.GetBytes(head));
        stream.Write(content);
    }
}
