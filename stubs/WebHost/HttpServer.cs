/*
 * Stand-in for the outside web hosts the program names (see Program.cs): the HTTP side. One listener
 * on 127.0.0.1 answers plain requests by their Host header, and is also the HTTP proxy that the
 * program's proxy setting or Mono's http_proxy variable points at: "GET http://host/path" is answered
 * by host name, and "CONNECT host:443" opens a tunnel whose far end is this server speaking TLS with a
 * certificate for that host, signed by the stand-in's own certificate authority (Certificates.cs).
 * Every answer closes its connection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace WebHost
{
	/// <summary>
	/// One HTTP request as read from a connection.
	/// </summary>
	public class Request
	{
		public string Method;
		public string Scheme;
		/// <summary>Host name in lower case, without the port.</summary>
		public string Host;
		/// <summary>Path without the query.</summary>
		public string Path;
		/// <summary>Query without its '?', still encoded.</summary>
		public string Query = string.Empty;
		public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public byte[] Body = new byte[0];

		public NameValueCollection QueryValues
		{
			get { return HttpUtility.ParseQueryString(Query); }
		}

		public string BodyText
		{
			get { return Encoding.UTF8.GetString(Body); }
		}

		public string Url
		{
			get { return Scheme + "://" + Host + Path + (Query.Length > 0 ? "?" + Query : string.Empty); }
		}
	}

	/// <summary>
	/// One HTTP answer.
	/// </summary>
	public class Response
	{
		public int Status = 200;
		public string ContentType = "text/plain; charset=utf-8";
		public byte[] Body = new byte[0];

		public static Response Text(string text, string contentType)
		{
			return new Response { ContentType = contentType, Body = Encoding.UTF8.GetBytes(text) };
		}

		public static Response Html(string title, string body)
		{
			return Text("<html><head><title>" + HttpUtility.HtmlEncode(title) + "</title></head><body>\n" + body + "\n</body></html>\n", "text/html; charset=utf-8");
		}

		public static Response NotFound(Request request)
		{
			Response response = Html("Not found", "<p>Nothing is kept at " + HttpUtility.HtmlEncode(request.Url) + ".</p>");
			response.Status = 404;
			return response;
		}
	}

	/// <summary>
	/// The listener: reads each request (directly, through the proxy, or through a CONNECT tunnel) and
	/// writes the answer of the handler.
	/// </summary>
	public class HttpServer
	{
		private readonly TcpListener listener;
		private readonly Func<Request, Response> handler;
		private readonly Certificates certificates;

		public HttpServer(int port, Certificates certificates, Func<Request, Response> handler)
		{
			this.listener = new TcpListener(IPAddress.Loopback, port);
			this.certificates = certificates;
			this.handler = handler;
		}

		public async Task Run()
		{
			listener.Start();
			while (true)
			{
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Serve(client));
			}
		}

		private void Serve(TcpClient client)
		{
			try
			{
				using (client)
				using (Stream stream = client.GetStream())
				{
					Request request = Read(stream, "http", null);
					if (request == null)
						return;
					if (request.Method == "CONNECT")
					{
						WriteText(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
						using (SslStream tls = new SslStream(stream, false))
						{
							tls.AuthenticateAsServer(certificates.For(request.Host));
							Request inner = Read(tls, "https", request.Host);
							if (inner != null)
								Write(tls, Answer(inner));
						}
						return;
					}
					Write(stream, Answer(request));
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("connection failed: " + ex.Message);
			}
		}

		private Response Answer(Request request)
		{
			Response response;
			try
			{
				response = handler(request);
			}
			catch (Exception ex)
			{
				response = Response.Text(ex.ToString(), "text/plain; charset=utf-8");
				response.Status = 500;
			}
			Console.WriteLine(request.Method + " " + request.Url + " -> " + response.Status);
			return response;
		}

		/// <summary>
		/// Reads the request line, the headers and the body (by Content-Length or chunked); null when
		/// the connection closes first. tunnelHost is the host of a CONNECT tunnel, used when the
		/// request has no Host header.
		/// </summary>
		private static Request Read(Stream stream, string scheme, string tunnelHost)
		{
			string head = ReadHead(stream);
			if (head == null)
				return null;
			string[] lines = head.Split(new string[] { "\r\n" }, StringSplitOptions.None);
			string[] parts = lines[0].Split(' ');
			Request request = new Request { Method = parts[0].ToUpperInvariant(), Scheme = scheme };
			for (int i = 1; i < lines.Length; i++)
			{
				int colon = lines[i].IndexOf(':');
				if (colon > 0)
					request.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
			}

			string target = parts.Length > 1 ? parts[1] : "/";
			if (request.Method == "CONNECT")
			{
				request.Host = target;
				request.Path = string.Empty;
			}
			else if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || target.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				Uri uri = new Uri(target);
				request.Scheme = uri.Scheme;
				request.Host = uri.Host;
				target = uri.PathAndQuery;
			}
			else
			{
				string host;
				request.Host = request.Headers.TryGetValue("Host", out host) ? host : tunnelHost ?? "localhost";
			}
			request.Host = StripPort(request.Host).ToLowerInvariant();
			if (request.Method != "CONNECT")
			{
				int question = target.IndexOf('?');
				request.Path = question < 0 ? target : target.Substring(0, question);
				request.Query = question < 0 ? string.Empty : target.Substring(question + 1);
			}

			string value;
			if (request.Headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
				WriteText(stream, "HTTP/1.1 100 Continue\r\n\r\n");
			if (request.Headers.TryGetValue("Content-Length", out value))
				request.Body = ReadExactly(stream, int.Parse(value));
			else if (request.Headers.TryGetValue("Transfer-Encoding", out value) && value.Equals("chunked", StringComparison.OrdinalIgnoreCase))
				request.Body = ReadChunked(stream);
			return request;
		}

		private static string StripPort(string host)
		{
			if (host.StartsWith("["))
				return host.Substring(1, host.IndexOf(']') - 1);
			int colon = host.LastIndexOf(':');
			return colon < 0 ? host : host.Substring(0, colon);
		}

		private static string ReadHead(Stream stream)
		{
			MemoryStream head = new MemoryStream();
			int matched = 0;
			while (matched < 4)
			{
				int b = stream.ReadByte();
				if (b < 0)
					return null;
				head.WriteByte((byte)b);
				matched = (b == (matched % 2 == 0 ? '\r' : '\n')) ? matched + 1 : (b == '\r' ? 1 : 0);
			}
			string text = Encoding.ASCII.GetString(head.ToArray());
			return text.Substring(0, text.Length - 4);
		}

		private static string ReadLine(Stream stream)
		{
			StringBuilder line = new StringBuilder();
			int b;
			while ((b = stream.ReadByte()) >= 0 && b != '\n')
				if (b != '\r')
					line.Append((char)b);
			return line.ToString();
		}

		private static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			stream.ReadExactly(buffer, 0, count);
			return buffer;
		}

		private static byte[] ReadChunked(Stream stream)
		{
			MemoryStream body = new MemoryStream();
			while (true)
			{
				string size = ReadLine(stream).Split(';')[0].Trim();
				int count = Convert.ToInt32(size, 16);
				if (count == 0)
				{
					while (ReadLine(stream).Length > 0) { }
					return body.ToArray();
				}
				body.Write(ReadExactly(stream, count), 0, count);
				ReadLine(stream);
			}
		}

		private static void Write(Stream stream, Response response)
		{
			WriteText(stream, "HTTP/1.1 " + response.Status + " " + (response.Status == 200 ? "OK" : response.Status == 404 ? "Not Found" : "Error") + "\r\n" +
				"Content-Type: " + response.ContentType + "\r\n" +
				"Content-Length: " + response.Body.Length + "\r\n" +
				"Connection: close\r\n\r\n");
			stream.Write(response.Body, 0, response.Body.Length);
			stream.Flush();
		}

		private static void WriteText(Stream stream, string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
			stream.Flush();
		}
	}
}
