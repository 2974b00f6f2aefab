/*
 * Carries one gathered article's title, source URL, content, author ID and category ID.
 */
namespace WP.GatherExpert
{
    public class GPost
    {
		public string title = "";
		public string url = "";
		public string post;
		public int author;
		public int catId;
	}
}
