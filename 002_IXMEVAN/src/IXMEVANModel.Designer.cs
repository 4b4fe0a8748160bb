using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("IXMEVANModel", "Region_Country", "Region", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(IXMEVAN.Region), "Country", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(IXMEVAN.Country))]
[assembly: EdmRelationshipAttribute("IXMEVANModel", "FK_City_Country", "Country", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(IXMEVAN.Country), "City", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(IXMEVAN.City))]
[assembly: EdmRelationshipAttribute("IXMEVANModel", "FK_Store_Country", "Country", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(IXMEVAN.Country), "Store", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(IXMEVAN.Store))]
[assembly: EdmRelationshipAttribute("IXMEVANModel", "FK_Store_StoreType", "StoreType", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(IXMEVAN.StoreType), "Store", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(IXMEVAN.Store))]

#endregion

namespace IXMEVAN
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class IXMEVANEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new IXMEVANEntities object using the connection string found in the 'IXMEVANEntities' section of the application configuration file.
        /// </summary>
        public IXMEVANEntities() : base("name=IXMEVANEntities", "IXMEVANEntities")
        {
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new IXMEVANEntities object.
        /// </summary>
        public IXMEVANEntities(string connectionString) : base(connectionString, "IXMEVANEntities")
        {
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new IXMEVANEntities object.
        /// </summary>
        public IXMEVANEntities(EntityConnection connection) : base(connection, "IXMEVANEntities")
        {
            OnContextCreated();
        }
    
        #endregion
    
        #region Partial Methods
    
        partial void OnContextCreated();

        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Country> Country
        {
            get
            {
                if ((_Country == null))
                {
                    _Country = base.CreateQuery<Country>("[Country]");
                }
                return _Country;
            }
        }
        private ObjectQuery<Country> _Country;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Region> Region
        {
            get
            {
                if ((_Region == null))
                {
                    _Region = base.CreateQuery<Region>("[Region]");
                }
                return _Region;
            }
        }
        private ObjectQuery<Region> _Region;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<City> City
        {
            get
            {
                if ((_City == null))
                {
                    _City = base.CreateQuery<City>("[City]");
                }
                return _City;
            }
        }
        private ObjectQuery<City> _City;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<StoreType> StoreType
        {
            get
            {
                if ((_StoreType == null))
                {
                    _StoreType = base.CreateQuery<StoreType>("[StoreType]");
                }
                return _StoreType;
            }
        }
        private ObjectQuery<StoreType> _StoreType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Store> Store
        {
            get
            {
                if ((_Store == null))
                {
                    _Store = base.CreateQuery<Store>("[Store]");
                }
                return _Store;
            }
        }
        private ObjectQuery<Store> _Store;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Country EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCountry(Country country)
        {
            base.AddObject("Country", country);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Region EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRegion(Region region)
        {
            base.AddObject("Region", region);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the City EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCity(City city)
        {
            base.AddObject("City", city);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the StoreType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStoreType(StoreType storeType)
        {
            base.AddObject("StoreType", storeType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Store EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStore(Store store)
        {
            base.AddObject("Store", store);
        }

        #endregion
    }

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="IXMEVANModel", Name="Country")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Country : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Country object.
        /// </summary>
        /// <param name="idCountry">Initial value of the idCountry property.</param>
        public static Country CreateCountry(global::System.Int32 idCountry)
        {
            Country country = new Country();
            country.IdCountry = idCountry;
            return country;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdCountry
        {
            get
            {
                return _IdCountry;
            }
            set
            {
                this.OnIdCountryChanging(value);
                this.ReportPropertyChanging("IdCountry");
                _IdCountry = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdCountry");
                this.OnIdCountryChanged();
            }
        }
        private global::System.Int32 _IdCountry;
        partial void OnIdCountryChanging(global::System.Int32 value);
        partial void OnIdCountryChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DescCountry
        {
            get
            {
                return _DescCountry;
            }
            set
            {
                this.OnDescCountryChanging(value);
                this.ReportPropertyChanging("DescCountry");
                _DescCountry = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DescCountry");
                this.OnDescCountryChanged();
            }
        }
        private global::System.String _DescCountry;
        partial void OnDescCountryChanging(global::System.String value);
        partial void OnDescCountryChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("IXMEVANModel", "Region_Country", "Region")]
        public Region Region
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Region>("IXMEVANModel.Region_Country", "Region").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Region>("IXMEVANModel.Region_Country", "Region").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Region> RegionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Region>("IXMEVANModel.Region_Country", "Region");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Region>("IXMEVANModel.Region_Country", "Region", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("IXMEVANModel", "FK_City_Country", "City")]
        public EntityCollection<City> City
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<City>("IXMEVANModel.FK_City_Country", "City");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<City>("IXMEVANModel.FK_City_Country", "City", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("IXMEVANModel", "FK_Store_Country", "Store")]
        public EntityCollection<Store> Store
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Store>("IXMEVANModel.FK_Store_Country", "Store");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Store>("IXMEVANModel.FK_Store_Country", "Store", value);
                }
            }
        }

        #endregion      
    }
    
    #endregion
    
}
