/*
 * Declares the SOAP contract for store data: regions, the countries of a region, the cities of a
 * country, the stores of a country, and adding, updating or deleting one store given as a
 * StoreView.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace IXMEVAN.WCF
{
    [ServiceContract]
    public interface IStore
    {
        [OperationContract]
        IEnumerable<RegionView> GetRegions();

        [OperationContract]
        IEnumerable<CountryView> GetCountries(int IDRegion);

        [OperationContract]
        IEnumerable<CityView> GetCities(int IdCountry);

        [OperationContract]
        IEnumerable<StoreView> GetStores(int IdCountry);

        [OperationContract]
        StoreView AddStore(StoreView store);

        [OperationContract]
        void UpdateStore(StoreView store);

        [OperationContract]
        void DeleteStore(StoreView store);
    }
}
