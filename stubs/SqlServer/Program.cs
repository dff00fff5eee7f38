// Stand-in for Microsoft SQL Server: a small server that speaks TDS on 127.0.0.1 and keeps each
// database in an SQLite file. Usage:
//   dotnet SqlServer.dll --port 14330 --data /path/to/folder [--sa-password P] [--trace]
// --port 0 takes a free port; the line printed once it listens names the port.
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

int port = 1433;
string data = null, saPassword = "<SA_PASSWORD>";
for (int i = 0; i < args.Length; i++)
	switch (args[i])
	{
		case "--port": port = int.Parse(args[++i]); break;
		case "--data": data = args[++i]; break;
		case "--sa-password": saPassword = args[++i]; break;
		case "--trace": Connection.Trace = true; break;
		default: Console.Error.WriteLine($"unknown argument {args[i]}"); return 2;
	}
if (data == null)
{
	Console.Error.WriteLine("usage: SqlServer --port N --data FOLDER [--sa-password P] [--trace]");
	return 2;
}
var server = new Server(data, saPassword);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}, data in {server.DataFolder}");
// Parsing once here keeps the first client request from paying for the parser's start-up.
ThreadPool.QueueUserWorkItem(_ => TSql.Parse("SELECT 1"));
while (true)
{
	TcpClient client = listener.AcceptTcpClient();
	new Thread(() => new Connection(client, server).Serve()) { IsBackground = true }.Start();
}
