/*
 * The matches of a CDDB query reply that lists several discs (codes 210 and 211), in reply order.
 */
using System.Collections;

namespace Freedb
{
	public class QueryResultCollection : CollectionBase
	{
		public QueryResult this[int index]
		{
			get
			{
				return (QueryResult)List[index];
			}
		}

		public int Add(QueryResult result)
		{
			return List.Add(result);
		}
	}
}
