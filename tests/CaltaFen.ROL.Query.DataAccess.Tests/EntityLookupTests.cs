/*
 * Reads the entities of the unit view seeded by QueryDatabase, first as a tree and then as a flat
 * list.
 */
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.ROL.Query.DataAccess.Data;
using Xunit;

namespace CaltaFen.ROL.Query.DataAccess.Tests
{
    [Collection("query database")]
    public class EntityLookupTests
    {
        private readonly QueryDatabase _db;

        public EntityLookupTests(QueryDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void ViewGivesItsEntitiesAsATreeOrFlat()
        {
            IContext context = _db.Use("alice");
            IQueryEnityDataAccess access = QueryDataAccessFactory.NewInstance().getRuntimeEntityDataController();

            // With 1 as the last argument, the roots A and B come back with their children nested
            // under them; with 0 the list is flat, so all four units (A, A1, A2 and B) are
            // counted.
            var roots = access.GetQueryBasaInfoFromViewId(QueryDatabase.UnitView, context, 1);
            Assert.Equal(new[] { "A", "B" }, roots.Select(r => r.Code));
            Assert.Equal(new[] { "甲一", "甲二" }, roots[0].Childs.Select(c => c.Title));
            Assert.Equal(4, access.GetQueryBasaInfoFromViewId(QueryDatabase.UnitView, context, 0).Count);
        }
    }
}
