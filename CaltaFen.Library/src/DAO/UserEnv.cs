/*
 * Carries the client host name and IP address read by FlashBack.GetUerEnv.
 */
namespace CaltaFen.Library.DAO
{
    public class UserEnv
    {
        public string Host
        {
            get;
            set;
        }
        public string IpAddress
        {
            get;
            set;
        }
    }
}
