/*
 * Signs every request to the store's product service as the service requires of SOAP calls: three
 * SOAP headers in the namespace http://security.amazonaws.com/doc/2007-01-01/, AWSAccessKeyId with
 * the access key, Timestamp with the UTC time in the form 2009-08-15T12:00:00Z, and Signature with
 * the Base64 HMAC-SHA256, made with the secret key, of the operation name (the last part of the
 * SOAP action, such as ItemSearch) followed by that timestamp. Replies pass through unchanged.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace LE
{
	public class AmazonSigningMessageInspector : IClientMessageInspector
	{
		private const string TEXT_SECURITYNAMESPACE = "http://security.amazonaws.com/doc/2007-01-01/";

		private string accessKeyId = "";
		private string secretKey = "";

		public AmazonSigningMessageInspector(string accessKeyId, string secretKey)
		{
			this.accessKeyId = accessKeyId;
			this.secretKey = secretKey;
		}

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			string action = request.Headers.Action;
			string operation = action.Substring(action.LastIndexOf('/') + 1);
			string timestamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);

			string signature;
			using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
				signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(operation + timestamp)));

			request.Headers.Add(MessageHeader.CreateHeader("AWSAccessKeyId", TEXT_SECURITYNAMESPACE, accessKeyId));
			request.Headers.Add(MessageHeader.CreateHeader("Timestamp", TEXT_SECURITYNAMESPACE, timestamp));
			request.Headers.Add(MessageHeader.CreateHeader("Signature", TEXT_SECURITYNAMESPACE, signature));
			return null;
		}

		public void AfterReceiveReply(ref Message reply, object correlationState)
		{
		}
	}
}
