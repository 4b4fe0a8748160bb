/*
 * Checks a round trip of IXMEVANDataContext over PostgreSQL. Two stores are inserted under a fresh
 * country id, then one is renamed and the other deleted in a single submit. A second context reads
 * the country back, so the asserts see what is stored rather than objects the first context
 * tracks.
 */
extern alias Linq;
using System.Linq;
using Linq::IXMEVAN;
using Stubs;
using Xunit;

namespace Tests
{
    public class DataContextTests
    {
        [Fact]
        public void InsertsQueriesUpdatesAndDeletesStores()
        {
            int country = Db.NewId();
            using (var context = new IXMEVANDataContext(new PgLinqConnection(Db.ConnectionString)))
            {
                var first = new Store { IdCountry = country, Name = "First", IndStore = "I", JDACode = "J", RPASCode = "R", HFMCode = "H" };
                var second = new Store { IdCountry = country, Name = "Second" };
                context.Stores.InsertOnSubmit(first);
                context.Stores.InsertOnSubmit(second);
                context.SubmitChanges();
                // The first submit must set both ids, and the second store's id must be higher.
                // This shows the inserts ran in order and each read back its own identity.
                Assert.True(first.IdStore > 0 && second.IdStore > first.IdStore);

                first.Name = "Changed";
                context.Stores.DeleteOnSubmit(second);
                context.SubmitChanges();
            }
            using (var context = new IXMEVANDataContext(new PgLinqConnection(Db.ConnectionString)))
            {
                // Single requires exactly one store left for the country, which shows the delete
                // reached the database along with the rename.
                Store stored = context.Stores.Where(s => s.IdCountry == country).Single();
                Assert.Equal("Changed", stored.Name);
                Assert.Equal(new[] { "I", "J", "R", "H" }, new[] { stored.IndStore, stored.JDACode, stored.RPASCode, stored.HFMCode });
                Assert.Equal(stored.IdStore, context.Stores.First(s => s.IdStore == stored.IdStore).IdStore);
            }
        }
    }
}
