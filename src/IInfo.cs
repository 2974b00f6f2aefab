/*
 * Declares a one-method logging contract and three failure codes for fetching posts.
 */
namespace WP.GatherExpert 
{
	public interface ILog
	{
		void AddLog(string str);
	}
	public enum GetPostFaliedReason
	{
		GetHtmlFalied = 0x1,
		GetTitleFalied = 0x2,
		GetPostFalied = 0x3
	}
}
