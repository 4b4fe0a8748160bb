/*
 * Plain data holders that carry region, country, city, store and store-type rows as flat values,
 * each parent shown only by its integer id. The WCF Store service builds them inside LINQ
 * projections from the entity context. It also takes StoreView back as input for adding, changing
 * and deleting stores. The views hold no tracking or relationship state and pass as plain values.
 */
namespace IXMEVAN
{
    /// <summary>
    /// Filled by GetRegions, with Region taken from the entity's DescRegion.
    /// </summary>
    public class RegionView
    {
        private int idRegion;
        public int IdRegion
        {
            get { return idRegion; }
            set { idRegion = value; }
        }

        private string region;
        public string Region
        {
            get { return region; }
            set { region = value; }
        }  
    }

    /// <summary>
    /// Filled by GetCountries: Country holds DescCountry, and IdRegion is read through the
    /// country's Region navigation.
    /// </summary>
    public class CountryView
    {
        private int idCountry;
        public int IdCountry
        {
            get { return idCountry; }
            set { idCountry = value; }
        }

        private string pais;
        public string Country
        {
            get { return pais; }
            set { pais = value; }
        }

        private int idRegion;
        public int IdRegion
        {
            get { return idRegion; }
            set { idRegion = value; }
        }  
    }

    /// <summary>
    /// Filled by GetCities, with DescCity as City and the owning country's id.
    /// </summary>
    public class CityView
    {
        private int idCity;
        public int IdCity
        {
            get { return idCity; }
            set { idCity = value; }
        }

        private string city;
        public string City
        {
            get { return city; }
            set { city = value; }
        }  

        private int idCountry;
        public int IdCountry
        {
            get { return idCountry; }
            set { idCountry = value; }
        }  
    }

    public class StoreView
    {
        /// <summary>
        /// Null until a store has been saved. AddStore writes the saved record's key back here, and
        /// UpdateStore and DeleteStore look the store up by this value.
        /// </summary>
        private int? idStore;
        public int? IdStore
        {
            get { return idStore; }
            set { idStore = value; }
        }

        private int idStoretype;
        public int IdStoreType
        {
            get { return idStoretype; }
            set { idStoretype = value; }
        }

        private string storetype;
        /// <summary>
        /// Filled only when listing; AddStore and UpdateStore pick the type by IdStoreType instead.
        /// </summary>
        public string StoreType
        {
            get { return storetype; }
            set { storetype = value; }
        }  
      
        private int idcountry;
        public int IdCountry
        {
            get { return idcountry; }
            set { idcountry = value; }
        }  

        /// <summary>
        /// May be null; AddStore and UpdateStore copy it as is onto the entity.
        /// </summary>
        private int? idcity;
        public int? IdCity
        {
            get { return idcity; }
            set { idcity = value; }
        }

        /// <summary>
        /// Filled only when listing, by matching IdCity against the cities of the store's country;
        /// AddStore and UpdateStore ignore it.
        /// </summary>
        private string city;
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        private string indStore;
        public string IndStore
        {
            get { return indStore; }
            set { indStore = value; }
        }  

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }  
 


        private string code1;
        public string Code1
        {
            get { return code1; }
            set { code1 = value; }
        }

        private string code2;
        public string Code2
        {
            get { return code2; }
            set { code2 = value; }
        }

        private string code3;
        public string Code3
        {
            get { return code3; }
            set { code3 = value; }
        }
    }

    public class StoreTypeView
    {
        private int idStoreType;
        public int IdStoreType
        {
            get { return idStoreType; }
            set { idStoreType = value; }
        }

        private string DescStoreType;
        public string StoreType
        {
            get { return DescStoreType; }
            set { DescStoreType = value; }
        }  

    } 
}
