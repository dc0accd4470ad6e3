/*
 * Tests of the system options, whose values come from the registered option classes, from rows of
 * SYS_OPTION and SYS_OPTION_BY_TASK, or from a user's saved value. The class fixture builds the
 * tables once and seeds stored values that the first read picks up at registration.
 * AppUtils.CurrentContext is static, so the constructor resets it to the "tests" user before each
 * test. The user test switches it to alice and bob, and without the reset later tests would run as
 * bob.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CaltaFen.Nep;
using Xunit;

namespace CaltaFen.ROL.SystemOption.Tests
{
    /// <summary>
    /// Options come from the option classes that the assembly registers; the first read starts the
    /// registration, which loads them with their stored values.
    /// </summary>
    public class SystemOptionTests : IClassFixture<SystemOptionDatabase>
    {
        private const string Group = CheckSysOptionConst.GroupName;

        public SystemOptionTests(SystemOptionDatabase db)
        {
            SystemOptionDatabase.Use("tests");
        }

        [Fact]
        public void OptionReadsItsStoredValueOrElseItsDeclaredDefault()
        {
            Assert.Equal("复核", CheckSysOption.ErrorTitle);
            // Registration brings the stored title in line with the declaration.
            Assert.Equal("审核错误标题", AppUtils.CurrentContext.Dao.ExecuteScalar("select S_TITLE from SYS_OPTION where S_CODE = 'CheckErrorTitle'"));

            // The fixture deletes any stored EfdcHttpUrl row, so the class's own value is read.
            Assert.Equal("", EfdcSysOption.EfdcHttpUrl);
            // Declared twice in the first commit; CheckSysOption's declaration (false) is kept.
            Assert.False(CheckSysOptionConst.IsShowAllUserErrorExplain);
            // An unknown code in the group throws rather than giving a default.
            Assert.Throws<Exception>(() => SystemOptionManager.GetSystemOptionValue<int>("NoSuchOption", Group));
        }

        [Fact]
        public void TaskValueIsSavedAndReadBackForThatTaskOnly()
        {
            IContext context = AppUtils.CurrentContext;
            SystemOptionDao dao = new SystemOptionDao();
            // The first list holds "task|value" entries to save and the second holds task ids to
            // remove. Task 9901 gets 30, while 9902, with no entry, reads 20 below.
            dao.Update(new ArrayList { "9901|30" }, new ArrayList(), "ShowCheckCount", Group, "显示审核错误信息个数", 20, "14", context);

            Assert.Equal(30, new CheckSysOption(9901).ShowCheckCount);
            Assert.Equal(20, new CheckSysOption(9902).ShowCheckCount);
            // Only the saved task has a row; the other value is not stored per task.
            SystemOptionRelatedTask stored = (SystemOptionRelatedTask)Assert.Single(dao.GetSystemOptionRelatedTaskValue("ShowCheckCount", Group, context.Dao));
            Assert.Equal(9901, stored.TaskId);
            Assert.Equal("30", stored.UseValue);

            // Listing 9901 among the removals deletes its row, so it falls back to 20.
            dao.Update(new ArrayList(), new ArrayList { "9901" }, "ShowCheckCount", Group, "显示审核错误信息个数", 20, "14", context);
            Assert.Equal(20, new CheckSysOption(9901).ShowCheckCount);
            Assert.Empty(dao.GetSystemOptionRelatedTaskValue("ShowCheckCount", Group, context.Dao));
        }

        [Fact]
        public void UpdatingAStoredValueKeepsItsUserControllableFlag()
        {
            IContext context = AppUtils.CurrentContext;
            context.Dao.ExecuteNonQuery("delete from SYS_OPTION where S_CODE = 'H7Controllable'");
            // The row is seeded with S_CONTROLLABLE = 1, which this Update call does not pass. The
            // finally block removes the row so later runs start without it.
            context.Dao.ExecuteNonQuery("insert into SYS_OPTION (S_ID, S_GROUP, S_CODE, S_TITLE, S_VALUE, S_ORDER, S_CONTROLLABLE) values ('test-H7Controllable', '" + Group + "', 'H7Controllable', 't', 'a', 1, 1)");
            try
            {
                new SystemOptionDao().Update("H7Controllable", "t", Group, "b", 2, context);

                Assert.Equal("b", context.Dao.ExecuteScalar("select S_VALUE from SYS_OPTION where S_CODE = 'H7Controllable'"));
                Assert.True(new SystemOptionDao().GetSystemOptionValue("H7Controllable", Group, context.Dao).UserControllable);
            }
            finally
            {
                context.Dao.ExecuteNonQuery("delete from SYS_OPTION where S_CODE = 'H7Controllable'");
            }
        }

        [Fact]
        public void UserValueIsSavedAndReadBackForThatUserOnly()
        {
            SystemOptionDatabase.Use("alice");
            // alice's value is saved for her alone; bob below still reads the system value #BBBBBB
            // that the fixture stored.
            SystemOptionManager.SaveCustomSystemOptionValue("RowNumberColor", Group, "#010203");
            // Not user controllable: the user's value is not kept.
            SystemOptionManager.SaveCustomSystemOptionValue("CheckErrorPageCount", Group, 99);

            Assert.Equal("#010203", CheckSysOption.RowNumberColor);
            Assert.Equal(50, CheckSysOption.ErrorPageCount);
            // Codes and groups are parallel arrays, and the values come back in the same order.
            Assert.Equal(new List<object> { "#010203", 50 },
                SystemOptionManager.GetSystemOptionValueList(new[] { "RowNumberColor", "CheckErrorPageCount" }, new[] { Group, Group }));

            SystemOptionDatabase.Use("bob");
            Assert.Equal("#BBBBBB", CheckSysOption.RowNumberColor);
        }

        [Fact]
        public void ConfigInfoIsStoredAndReadBack()
        {
            IContext context = AppUtils.CurrentContext;
            ConfigInfoManager manager = new ConfigInfoManager(StoreType.Db);
            ConfigInfoAttribute info = new ConfigInfoAttribute("TestPageSize", "测试行数", "测试", 3, 1) { ConfigInfo = 25 };

            Assert.True(manager.InsertConfigInfo(info, context));
            Assert.Equal(25, manager.GetConfigInfoAttributeFromDb("TestPageSize", "测试", context).ConfigInfo);
            info.ConfigInfo = 30;
            Assert.True(manager.UpdateConfigInfo(info, context));
            // GetConfigInfo gives the stored text "30", while GetConfigInfoValue<int> converts it
            // to a number.
            Assert.Equal("30", manager.GetConfigInfo("TestPageSize", "测试", context).ConfigInf);
            Assert.Equal(30, ConfigInfoManager.GetConfigInfoValue<int>("TestPageSize", "测试"));
            // A string is stored as JSON and read back, as the registration reads it, without its quotes.
            Assert.True(manager.InsertConfigInfo(new ConfigInfoAttribute("TestTitle", "测试标题", "测试", "", 2) { ConfigInfo = "资产负债表" }, context));
            Assert.Equal("资产负债表", manager.GetConfigInfoAttributeFromDb("TestTitle", "测试", context).ConfigInfo);
            // The registered config info class, with nothing stored, gives its declared default,
            // and a declared one can be inserted.
            Assert.Equal(3, DataConfigInfo.DefaultCount);
            // DefaultCount3 is declared on the registered class, and once 8 is inserted the
            // property reads it back.
            Assert.True(manager.InsertConfigInfo(new ConfigInfoAttribute("DefaultCount3", "默认行数3", "啊啊222", 3, 1) { ConfigInfo = 8 }, context));
            Assert.Equal(8, DataConfigInfo.DefaultCount3);
        }

        [Fact]
        public void TenDayPeriodOfADateCountsThreeToAMonth()
        {
            // days 1 to 10, 11 to 20 and 21 to the month's end: 1 March opens the seventh, 28 December is in the 36th
            Assert.Equal("2025X0007", EntityTreeSystemOption.GetDefaultPeriod(5, "9903", new DateTime(2025, 3, 1)));
            // Each month holds three periods, so the number is (month − 1) × 3 plus the slot in
            // the month: (12 − 1) × 3 = 33, and day 28 falls in slot 3, giving 36.
            Assert.Equal("2025X0036", EntityTreeSystemOption.GetDefaultPeriod(5, "9903", new DateTime(2025, 12, 28)));
        }
    }
}
