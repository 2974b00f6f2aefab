/*
 * Holds the single shared site object used for the connection, table names and site URL.
 */
namespace WP.GatherExpert
{
    public static class GlobalInstance
    {
        public static GSite Site = new GSite();
    }
}
