/*
 * Stand-in for the collection portal: placeholder, filled in below once the program's proxies are known.
 */
namespace WebHost
{
	public class PortalService
	{
		private readonly string folder;

		public PortalService(string folder)
		{
			this.folder = folder;
		}

		public Response Answer(Request request)
		{
			return null;
		}
	}
}
