/*
 * Holds a WordPress user's ID, login name and display name, and shows as its display name.
 */
namespace WP.GatherExpert
{
    /// <summary>
    /// WP用户信息
    /// </summary>
    public class GUser
    {
        public int ID;
        public string user_login = "";
        public string display_name = "";

        public override string ToString()
        {
            return display_name;
        }
    }
}
