using System.Data.OleDb;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mDB
    {
        /// <summary>
        /// Connection settings for one database; the strings start empty rather than null.
        /// </summary>
        public class cDB
        {
            public eDB eDBInfo;
            public string Database;
            public string Server;
            public string UserID;
            public string Password;
            public bool IntegratedSecurity;

            public cDB()
            {
                Database = "";
                Server = "";
                UserID = "";
                Password = "";
            }
        }

        public enum eDB
        {
            Access,
            SQL,
            Azure
        }

        /// <summary>
        /// One connection shared across the process; it starts null.
        /// </summary>
        public static OleDbConnection adcConnection = default(OleDbConnection);
    }

}
