/*
 * Saves query templates through the authority-checked controller and reads them back, both through
 * the cache and by block, and checks that another user is refused reading and writing.
 * SaveTemplate gives each template a fresh value for Order and returns the id from
 * InsertQueryModalDefine. The tests share the seeded database and switch the current user with
 * Use, so each controller is fetched after switching to the context it should act for.
 */
using System;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.ROL.Query.DataAccess.Authority;
using CaltaFen.ROL.Query.DataAccess.Cache;
using Xunit;

namespace CaltaFen.ROL.Query.DataAccess.Tests
{
    [Collection("query database")]
    public class QueryDefinitionTests
    {
        private readonly QueryDatabase _db;

        public QueryDefinitionTests(QueryDatabase db)
        {
            _db = db;
        }

        private int SaveTemplate(IContext context, string title)
        {
            IRunTimeQueryController controller = QueryCacheFactory.GetAuthQueryController(context);
            // Order takes a new 32-hex-digit GUID string ("N" format) for every saved template.
            QueryModalDefine modal = new QueryModalDefine
            {
                Title = title,
                FunType = (int)QueryFunctionTypeEnum.Query,
                Order = Guid.NewGuid().ToString("N")
            };
            return controller.InsertQueryModalDefine(modal);
        }

        [Fact]
        public void TemplateWithBlockIsSavedAndReadBackThroughTheCache()
        {
            IContext alice = _db.Use("alice");
            int id = SaveTemplate(alice, "收入查询");
            IRunTimeQueryController controller = QueryCacheFactory.GetAuthQueryController(alice);
            QueryBlock block = new QueryBlock { ModalId = id, BlockName = "block1" };
            block.QueryInfo.TaskIds = new[] { 3, 4 };
            block.QueryDrags.Add(new QueryDragDefine
            {
                Title = "单位",
                DragType = QueryDragType.EntityView,
                LayoutType = QueryLayoutType.RowLayout,
                SelectItems = new[] { new QuerySelectItem { Code = "A01", Title = "甲" } }
            });
            controller.insertQueryBlock(block);

            // Clearing the cache makes the lookups below load the template again after the insert
            // rather than rely on cached state.
            QueryCacheFactory.ClearCache();
            QueryModalDefine cached = QueryCacheFactory.QueryCache(alice).FindQueryModalDefine(id);
            Assert.Equal("收入查询", cached.Title);
            Assert.Contains(QueryCacheFactory.QueryCache(alice).GetRootQueryModals((int)QueryFunctionTypeEnum.Query), m => m.ID == id);

            // The block is read back through the controller, so the test needs the task ids and
            // the row drag's select item to survive the save.
            IQueryBlock read = controller.FindQueryBlockByModal(id).Single();
            Assert.Equal(new[] { 3, 4 }, read.QueryInfo.TaskIds);
            Assert.Equal("A01", read.GetRowDrags().Single().SelectItems.Single().Code);
        }

        [Fact]
        public void UserWithoutTheRightIsRefused()
        {
            IContext alice = _db.Use("alice");
            int id = SaveTemplate(alice, "alice 的模板");
            Assert.True(QueryDataAuthority.CanReadWriteModal(alice, id, (int)QueryFunctionTypeEnum.Query));

            // Use also replaces the current context, so the rest of this test runs as the second
            // user.
            IContext bob = _db.Use("bob");
            Assert.False(QueryDataAuthority.CanReadModal(bob, id, (int)QueryFunctionTypeEnum.Query));
            IRunTimeQueryController controller = QueryCacheFactory.GetAuthQueryController(bob);
            Assert.Null(controller.FindQueryModalById(id));
            // A write by a user without the right must throw; Assert.Throws requires exactly
            // Exception, not a subclass of it.
            Assert.Throws<Exception>(() => controller.UpdateQueryModalDefine(new QueryModalDefine { ID = id, Title = "x", FunType = 1 }));
        }
    }
}
