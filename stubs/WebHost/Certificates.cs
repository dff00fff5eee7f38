/*
 * Stand-in for the outside web hosts the program names (see Program.cs): the certificates of their
 * HTTPS addresses. The stand-in keeps a certificate authority of its own in the data folder
 * (webhost-ca.pfx, and webhost-ca.crt for the trust store: the start command runs
 * "cert-sync --user DATA/webhost-ca.crt" so that Mono trusts it) and signs a certificate for each host
 * a CONNECT tunnel names, such as webservices.amazon.com.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace WebHost
{
	public class Certificates
	{
		private readonly X509Certificate2 authority;
		private readonly Dictionary<string, X509Certificate2> hosts = new Dictionary<string, X509Certificate2>();

		/// <summary>
		/// Loads the certificate authority from the data folder, making it on the first start.
		/// </summary>
		public Certificates(string dataFolder)
		{
			string pfx = Path.Combine(dataFolder, "webhost-ca.pfx");
			if (File.Exists(pfx))
			{
				authority = X509CertificateLoader.LoadPkcs12FromFile(pfx, null);
				return;
			}
			using (RSA key = RSA.Create(2048))
			{
				CertificateRequest request = new CertificateRequest("CN=WebHost stand-in certificate authority", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
				request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
				request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
				authority = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10));
			}
			File.WriteAllBytes(pfx, authority.Export(X509ContentType.Pfx));
			File.WriteAllText(Path.Combine(dataFolder, "webhost-ca.crt"), authority.ExportCertificatePem() + "\n");
		}

		/// <summary>
		/// The server certificate, with its private key, for one host name.
		/// </summary>
		public X509Certificate2 For(string host)
		{
			lock (hosts)
			{
				X509Certificate2 certificate;
				if (hosts.TryGetValue(host, out certificate))
					return certificate;
				using (RSA key = RSA.Create(2048))
				{
					CertificateRequest request = new CertificateRequest("CN=" + host, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
					request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
					request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
					SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
					IPAddress address;
					if (IPAddress.TryParse(host, out address))
						names.AddIpAddress(address);
					else
						names.AddDnsName(host);
					request.CertificateExtensions.Add(names.Build());
					byte[] serial = new byte[16];
					RandomNumberGenerator.Fill(serial);
					serial[0] &= 0x7f;
					using (X509Certificate2 signed = request.Create(authority, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(2), serial))
					using (X509Certificate2 withKey = signed.CopyWithPrivateKey(key))
						certificate = X509CertificateLoader.LoadPkcs12(withKey.Export(X509ContentType.Pfx), null);
				}
				hosts[host] = certificate;
				return certificate;
			}
		}
	}
}
