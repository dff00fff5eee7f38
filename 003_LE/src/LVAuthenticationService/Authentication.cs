/*
 * Types of the portal's authentication web service (address: the setting
 * LE_LVAuthenticationService_Authentication) that the program uses: a collection of the signed-in
 * user on the portal, into which items are uploaded.
 */
using System.Xml.Serialization;

namespace LE.LVAuthenticationService
{
	[XmlType(Namespace = "http://tempuri.org/")]
	public partial class Collection
	{
		public string PartitionKey { get; set; }
		public string RowKey { get; set; }
		public string Name { get; set; }
		public string UserID { get; set; }
		public string Username { get; set; }
	}
}
