/*
 * Static user identity shared process-wide; userId starts at zero, userCode null.
 */
namespace examPrint
{
    public class common
    {
        public static string userCode;
        public static long userId = 0;
    }
}
