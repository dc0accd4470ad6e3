using System;
using System.IO;
using System.Text;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.SystemOption.Tests
{
    /// <summary>
    /// The MariaDB of App.config (connection string ROL): creates the tables from the shipped
    /// Sql/systemoption.sql and removes the rows the tests write. Users alice and bob stand for
    /// the host's user directory.
    /// </summary>
    public class SystemOptionDatabase
    {
        public const int Alice = 9901;
        public const int Bob = 9902;

        public SystemOptionDatabase()
        {
            Use("tests");
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder script = new StringBuilder();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "systemoption.sql")))
            {
                if (!line.TrimStart().StartsWith("--"))
                    script.AppendLine(line);
            }
            foreach (string statement in script.ToString().Split(';'))
            {
                if (statement.Trim().Length > 0)
                    dao.ExecuteNonQuery(statement);
            }
            dao.ExecuteNonQuery("delete from SYS_OPTION where S_CODE in ('ShowCheckCount', 'RowNumberColor', 'CheckErrorPageCount', 'EfdcHttpUrl', 'IsShowAllUserErrorExplain', 'CheckErrorTitle')");
            // A value stored before the options are registered, under an older title.
            dao.ExecuteNonQuery("insert into SYS_OPTION (S_ID, S_GROUP, S_CODE, S_TITLE, S_VALUE, S_ORDER) values ('test-CheckErrorTitle', '审核运算汇总', 'CheckErrorTitle', 'old', '复核', 6)");
            // A system value saved in an earlier run, without S_CONTROLLABLE, as SystemOptionDao.Update writes it.
            dao.ExecuteNonQuery("insert into SYS_OPTION (S_ID, S_GROUP, S_CODE, S_TITLE, S_VALUE, S_ORDER) values ('test-RowNumberColor', '审核运算汇总', 'RowNumberColor', '序号列背景颜色', '#BBBBBB', 1)");
            dao.ExecuteNonQuery("delete from SYS_OPTION_BY_TASK where S_CODE = 'ShowCheckCount'");
            dao.ExecuteNonQuery("delete from ROL_PROFILE where P_USERID in (9901, 9902)");
            dao.ExecuteNonQuery("delete from SYS_CONFIGINFO where C_MODULE in ('测试', '啊啊222')");
            ROLUserInfo.UserInfoQuery = new Users();
        }

        /// <summary>Makes the current context that of the named user.</summary>
        public static void Use(string userName)
        {
            AppUtils.CurrentContext = new ContextImpl(new Dao(Dao.DefaultConnectionName), new KeyValueSession(userName), userName);
        }

        private class Users : IUserInfoQuery
        {
            public ROLUserInfo QueryUserInfo(int userID)
            {
                return null;
            }

            public ROLUserInfo QueryUserInfo(string userName)
            {
                if (userName == "alice")
                    return new ROLUserInfo(Alice, userName, userName, null, null);
                if (userName == "bob")
                    return new ROLUserInfo(Bob, userName, userName, null, null);
                return null;
            }
        }
    }
}
