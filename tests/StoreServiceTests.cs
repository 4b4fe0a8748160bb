/*
 * Exercises the running store service over SOAP, through a channel built from IStore at Db.Url,
 * and checks the home page with plain HTTP. CatalogueRows is a class fixture, so xUnit builds it
 * once for all tests of the class. It writes a region, one country, two cities and two store types
 * straight into PostgreSQL. Each test then adds its own stores under that country, through the
 * service or raw SQL, and reads them back through GetStores.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using IXMEVAN;
using IXMEVAN.WCF;
using Xunit;

namespace Tests
{
    /// <summary>A region with one country, two cities and two store types.</summary>
    public sealed class CatalogueRows
    {
        /// <summary>
        /// All ids derive from one Db.NewId value: if it is 12340, the region, country, city and
        /// type are 12340, and the other city and type are 12341. NewId returns multiples of ten,
        /// so id + 1 stays clear of another run's base.
        /// </summary>
        public readonly int Region, Country, City, OtherCity, Type, OtherType;

        public CatalogueRows()
        {
            int id = Db.NewId();
            Region = Country = City = Type = id;
            OtherCity = OtherType = id + 1;
            // The inserts give no column list, so they rely on each table's column order. The name
            // is built as 'Region ' || id, which is the text GetRegions is expected to return.
            Db.Scalar("INSERT INTO dbo.\"Region\" VALUES (@p0, 'Region ' || @p0)", Region);
            Db.Scalar("INSERT INTO dbo.\"Country\" VALUES (@p0, @p1, 'Country ' || @p0)", Country, Region);
            // One statement inserts both cities, and @p1 gives each the same country.
            Db.Scalar("INSERT INTO dbo.\"City\" VALUES (@p0, @p1, 'City ' || @p0), (@p2, @p1, 'City ' || @p2)", City, Country, OtherCity);
            Db.Scalar("INSERT INTO dbo.\"StoreType\" VALUES (@p0, 'Type ' || @p0, 'T'), (@p1, 'Type ' || @p1, 'U')", Type, OtherType);
        }
    }

    public class StoreServiceTests : IClassFixture<CatalogueRows>
    {
        readonly CatalogueRows rows;
        /// <summary>
        /// xUnit builds a new test class instance for every test, so each test gets its own channel
        /// to /WCF/Store.svc.
        /// </summary>
        readonly IStore service = new ChannelFactory<IStore>(new BasicHttpBinding(),
            new EndpointAddress(Db.Url + "/WCF/Store.svc")).CreateChannel();

        public StoreServiceTests(CatalogueRows rows)
        {
            this.rows = rows;
        }

        StoreView Listed(int idStore)
        {
            // SingleOrDefault gives null when the store is not listed, which the delete test
            // relies on. It throws if two listed stores share the id.
            return service.GetStores(rows.Country).SingleOrDefault(s => s.IdStore == idStore);
        }

        StoreView NewStore(string name)
        {
            // The fixture's first type and first city are used, and Code1 to Code3 are set so that
            // add and update can check all three codes come back.
            return new StoreView { IdCountry = rows.Country, IdStoreType = rows.Type, IdCity = rows.City, Name = name, Code1 = "A", Code2 = "B", Code3 = "C" };
        }

        [Fact]
        public async Task HomePageAnswers()
        {
            using (var client = new HttpClient())
            {
                HttpResponseMessage response = await client.GetAsync(Db.Url + "/");
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Contains("WCF/Store.svc", await response.Content.ReadAsStringAsync());
            }
        }

        [Fact]
        public void GetRegionsListsRegions()
        {
            RegionView region = service.GetRegions().Single(r => r.IdRegion == rows.Region);
            Assert.Equal("Region " + rows.Region, region.Region);
        }

        [Fact]
        public void GetCountriesListsTheCountriesOfARegionOnly()
        {
            // The fixture's region has exactly one country, so Assert.Single also shows that no
            // other region's countries leak in. Region -1 must list nothing.
            CountryView country = Assert.Single(service.GetCountries(rows.Region));
            Assert.Equal(rows.Country, country.IdCountry);
            Assert.Equal("Country " + rows.Country, country.Country);
            Assert.Equal(rows.Region, country.IdRegion);
            Assert.Empty(service.GetCountries(-1));
        }

        [Fact]
        public void GetCitiesListsTheCitiesOfACountry()
        {
            // Sorting by id keeps the check independent of the order the service returns.
            CityView[] cities = service.GetCities(rows.Country).OrderBy(c => c.IdCity).ToArray();
            Assert.Equal(new[] { rows.City, rows.OtherCity }, cities.Select(c => c.IdCity));
            Assert.Equal("City " + rows.OtherCity, cities[1].City);
            Assert.All(cities, c => Assert.Equal(rows.Country, c.IdCountry));
        }

        [Fact]
        public void GetStoresNamesTheTypeAndCityAndLeavesCityNullWithoutOne()
        {
            // These rows are inserted directly, not through AddStore, so this test exercises only
            // the listing. The second row has no IdCity, and it must still be listed with a null
            // city while keeping its type name.
            int withCity = (int)Db.Scalar("INSERT INTO dbo.\"Store\" (\"IdCountry\", \"IdStoreType\", \"IdCity\", \"Name\", \"JDACode\") " +
                "VALUES (@p0, @p1, @p2, 'Listed', 'J') RETURNING \"IdStore\"", rows.Country, rows.Type, rows.OtherCity);
            int withoutCity = (int)Db.Scalar("INSERT INTO dbo.\"Store\" (\"IdCountry\", \"IdStoreType\", \"Name\") " +
                "VALUES (@p0, @p1, 'No city') RETURNING \"IdStore\"", rows.Country, rows.OtherType);

            StoreView listed = Listed(withCity);
            Assert.Equal("City " + rows.OtherCity, listed.City);
            Assert.Equal("Type " + rows.Type, listed.StoreType);
            Assert.Equal(rows.Type, listed.IdStoreType);
            Assert.Equal(rows.Country, listed.IdCountry);
            Assert.Equal("Listed", listed.Name);
            // Code1 reads back the JDACode column, here 'J'.
            Assert.Equal("J", listed.Code1);
            StoreView noCity = Listed(withoutCity);
            Assert.Null(noCity.IdCity);
            Assert.Null(noCity.City);
            Assert.Equal("Type " + rows.OtherType, noCity.StoreType);
        }

        [Fact]
        public void AddStoreReturnsTheNewIdAndSavesTheStoreWithItsCodes()
        {
            // AddStore must return the store with IdStore filled; the later Value calls throw if
            // it stays null.
            StoreView added = service.AddStore(NewStore("Added"));

            Assert.True(added.IdStore > 0);
            StoreView listed = Listed(added.IdStore.Value);
            Assert.Equal("Added", listed.Name);
            Assert.Equal("City " + rows.City, listed.City);
            Assert.Equal(new[] { "A", "B", "C" }, new[] { listed.Code1, listed.Code2, listed.Code3 });
        }

        [Fact]
        public void UpdateStoreChangesTypeCityNameAndCodes()
        {
            // The returned view carries the new id, so changing its fields and passing it to
            // UpdateStore targets the same row.
            StoreView store = service.AddStore(NewStore("Before"));
            store.IdStoreType = rows.OtherType;
            store.IdCity = rows.OtherCity;
            store.Name = "After";
            store.Code1 = "X";
            store.Code2 = "Y";
            store.Code3 = "Z";

            service.UpdateStore(store);

            StoreView listed = Listed(store.IdStore.Value);
            Assert.Equal("Type " + rows.OtherType, listed.StoreType);
            Assert.Equal("City " + rows.OtherCity, listed.City);
            Assert.Equal("After", listed.Name);
            Assert.Equal(new[] { "X", "Y", "Z" }, new[] { listed.Code1, listed.Code2, listed.Code3 });
        }

        [Fact]
        public void DeleteStoreRemovesTheStoreAndASecondDeleteFaults()
        {
            StoreView store = service.AddStore(NewStore("Deleted"));

            service.DeleteStore(store);

            Assert.Null(Listed(store.IdStore.Value));
            // The row is gone by now, so a second delete of the same view must reach the client as
            // a FaultException.
            Assert.ThrowsAny<FaultException>(() => service.DeleteStore(store));
        }

        [Fact]
        public void AddStoreWithAnUnknownTypeFaultsAndSavesNothing()
        {
            // Adding the country id makes the name unique to this run, so the count at the end
            // sees only this attempt. No store type has id -1, so the add must fail.
            StoreView store = NewStore("Unknown type " + rows.Country);
            store.IdStoreType = -1;

            Assert.ThrowsAny<FaultException>(() => service.AddStore(store));

            // count(*) in PostgreSQL is a bigint, which Npgsql returns as a long, hence 0L.
            Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM dbo.\"Store\" WHERE \"Name\" = @p0", store.Name));
        }
    }
}
