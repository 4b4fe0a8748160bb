/*
 * Serves the location and store data over a service contract. Read methods turn entity queries
 * into view objects filtered by a parent id. Write methods map a StoreView onto a Store entity and
 * save it. The filters chain top-down: a region id picks countries, and a country id picks both
 * cities and stores, matching the ids carried in the returned views.
 */
using System.Collections.Generic;
using System.Linq;

namespace IXMEVAN.WCF
{
    /// <summary>
    /// Each method opens its own context, and no context is shared between calls. The methods that
    /// change stores dispose theirs; the listings keep theirs, as their queries run after they return.
    /// </summary>
    public class Store : IStore
    {
        public IEnumerable<RegionView> GetRegions()
        {
            IXMEVANEntities s = new IXMEVANEntities();

            // The query runs only when the result is enumerated, and the projection maps
            // DescRegion to Region.
            var regions = from p in s.Region
                          select new RegionView
                          {
                              IdRegion = p.IdRegion,
                              Region = p.DescRegion
                          };

            return regions;
        }

        public IEnumerable<CountryView> GetCountries(int IDRegion)
        {
            IXMEVANEntities s = new IXMEVANEntities();

            // The region id is reached through the Country-to-Region relationship inside the
            // query, so only countries related to that region are returned.
            var countries = from p in s.Country.Where(w => w.Region.IdRegion == IDRegion)
                            select new CountryView
                            {
                                IdCountry = p.IdCountry,
                                Country = p.DescCountry,
                                IdRegion = p.Region.IdRegion
                            };

            return countries;
        }

        public IEnumerable<CityView> GetCities(int IdCountry)
        {
            IXMEVANEntities s = new IXMEVANEntities();

            var cities = from p in s.City.Where(w => w.Country.IdCountry == IdCountry)
                         select new CityView
                         {
                             IdCountry = p.Country.IdCountry,
                             IdCity = p.IdCity,
                             City = p.DescCity
                         };
            return cities;
        }

        public IEnumerable<StoreView> GetStores(int IdCountry)
        {
            IXMEVANEntities s = new IXMEVANEntities();

            var stores = from p in s.Store.Where(w => w.Country.IdCountry == IdCountry)
                         select new StoreView
                         {
                             IdStore = p.IdStore,
                             IdStoreType = p.StoreType.IdStoreType,
                             StoreType = p.StoreType.DescStoreType,
                             IdCity = p.IdCity,
                             City = p.Country.City.FirstOrDefault(f => f.IdCity == p.IdCity).DescCity,
                             IdCountry = p.Country.IdCountry,
                             Name = p.Name,
                             Code1 = p.Code1,
                             Code2 = p.Code2,
                             Code3 = p.Code3
                         };
            return stores;
        }

        public StoreView AddStore(StoreView store)
        {
            using (IXMEVANEntities s = new IXMEVANEntities())
            {
                var record = new IXMEVAN.Store();
                record.IdCity = store.IdCity;
                record.Name = store.Name;
                record.Code1 = store.Code1;
                record.Code2 = store.Code2;
                record.Code3 = store.Code3;
                // First throws InvalidOperationException when no country or store type has the
                // given id, and in that case nothing is saved.
                record.Country = s.Country.First(p => p.IdCountry == store.IdCountry);
                record.StoreType = s.StoreType.First(f => f.IdStoreType == store.IdStoreType);

                // The record joins the Store entity set by name. SaveChanges then writes it, and
                // its IdStore is copied back into the passed view, which is returned.
                s.AddObject("Store", record);
                s.SaveChanges();

                store.IdStore = record.IdStore;
                return store;
            }
        }   

        public void UpdateStore(StoreView store)
        {
            using (IXMEVANEntities s = new IXMEVANEntities())
            {
                // Loads the tracked store so the assignments below are written by SaveChanges.
                // First throws if no store has this id, including when IdStore is null. Country is
                // not reassigned, so a store keeps its country.
                IXMEVAN.Store p = s.Store.First(w => w.IdStore == store.IdStore);
                p.IdCity = store.IdCity;
                p.StoreType = s.StoreType.First(f => f.IdStoreType == store.IdStoreType);
                p.Name = store.Name;
                p.Code1 = store.Code1;
                p.Code2 = store.Code2;
                p.Code3 = store.Code3;

                s.SaveChanges();
            }
        }

        public void DeleteStore(StoreView store)
        {
            using (IXMEVANEntities s = new IXMEVANEntities())
            {
                IXMEVAN.Store record = new IXMEVAN.Store();
                // Value throws InvalidOperationException when the view has no IdStore, so only
                // saved stores can be deleted.
                record.IdStore = store.IdStore.Value;
                IXMEVAN.Store p = s.Store.First(w => w.IdStore == store.IdStore);

                // The store is fetched into this context first because DeleteObject works on an
                // entity the context tracks.
                s.DeleteObject(p);
                s.SaveChanges();
            }
        }
    }
}
