/*
 * Stand-in for the mail server the program's e-mail settings name (SMTP server, port, user name and
 * password; no SSL): an SMTP server on 127.0.0.1 that takes every message, with any user name and
 * password, and keeps it in its own folder under DATA/mail: the message as sent (message.eml) and each
 * attachment decoded under its own file name.
 */
using System;
using System.Buffers;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace WebHost
{
	public class MailServer : MessageStore
	{
		private readonly string folder;
		private int count;

		public MailServer(string folder)
		{
			this.folder = folder;
		}

		public Task Start(int port)
		{
			ISmtpServerOptions options = new SmtpServerOptionsBuilder()
				.ServerName("localhost")
				.Endpoint(endpoint => endpoint.Endpoint(new IPEndPoint(IPAddress.Loopback, port)).AllowUnsecureAuthentication(true).AuthenticationRequired(false))
				.Build();
			SmtpServer.ComponentModel.ServiceProvider services = new SmtpServer.ComponentModel.ServiceProvider();
			services.Add(this);
			services.Add(new DelegatingUserAuthenticator((user, password) => true));
			return new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None);
		}

		public override Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
		{
			string messageFolder = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref count).ToString("000"));
			Directory.CreateDirectory(messageFolder);
			byte[] bytes = buffer.ToArray();
			File.WriteAllBytes(Path.Combine(messageFolder, "message.eml"), bytes);
			MimeMessage message = MimeMessage.Load(new MemoryStream(bytes));
			foreach (MimePart attachment in message.Attachments.OfType<MimePart>())
				using (FileStream file = File.Create(Path.Combine(messageFolder, Path.GetFileName(attachment.FileName ?? "attachment"))))
					attachment.Content.DecodeTo(file);
			Console.WriteLine("mail to " + string.Join(", ", transaction.To.Select(to => to.User + "@" + to.Host)) + ": " + message.Subject + " -> " + messageFolder);
			return Task.FromResult(SmtpResponse.Ok);
		}
	}
}
