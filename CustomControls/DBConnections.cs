/*
 * Where the program's database lives: server ("host" or "host,port"), login and database name of
 * the store database, and the server of the cloud copy. Each value is read from the program's
 * settings file (keys DB_IP, DB_USER, DB_PASS, DB_NAME, CLOUD_IP), so a change saved through
 * HelperMethods.setLocalSettings is seen by the next connection.
 */
namespace CustomControls
{
    public static class DBConnections
    {
        public static string DB_IP => HelperMethods.getLocalSettings("DB_IP");
        public static string DB_USER => HelperMethods.getLocalSettings("DB_USER");
        public static string DB_PASS => HelperMethods.getLocalSettings("DB_PASS");
        public static string DB_NAME => HelperMethods.getLocalSettings("DB_NAME");
        public static string CLOUD_IP => HelperMethods.getLocalSettings("CLOUD_IP");
    }
}
