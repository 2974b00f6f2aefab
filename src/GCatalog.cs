/*
 * Holds one category's term id, taxonomy id and display name.
 */
namespace WP.GatherExpert
{
	public class GCatalog
	{
		public int term_id;
		public int term_taxonomy_id;
		public string name = "";

		public override string ToString()
		{
			return name;
		}
	}
}
