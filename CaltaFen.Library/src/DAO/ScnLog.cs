/*
 * Holds one SCN log entry. FlashBack.LogSCN fills SId, SCN, Host and IpAddress, and the insert
 * stamps the time with sysdate, so DataTime is not read there.
 */
namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// SCN日志实体类
    /// </summary>
    public class ScnLog
    {
        public string SId
        {
            get;
            set;
        }
        public string SCN
        {
            get;
            set;
        }
        public string DataTime
        {
            get;
            set;
        }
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
