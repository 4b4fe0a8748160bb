namespace IXMEVAN
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="IXMEVANModel", Name="Region")]
    public class Region : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Region object.
        /// </summary>
        /// <param name="idRegion">Initial value of the IdRegion property.</param>
        /// <param name="descRegion">Initial value of the DescRegion property.</param>
        public static Region CreateRegion(global::System.Int32 idRegion, global::System.String descRegion)
        {
            Region region = new Region();
            region.IdRegion = idRegion;
            region.DescRegion = descRegion;
            return region;
        }

        private global::System.Int32 _IdRegion;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int32 IdRegion
        {
            get
            {
                return _IdRegion;
            }
            set
            {
                this.ReportPropertyChanging("IdRegion");
                _IdRegion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdRegion");
            }
        }

        private global::System.String _DescRegion;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String DescRegion
        {
            get
            {
                return _DescRegion;
            }
            set
            {
                this.ReportPropertyChanging("DescRegion");
                _DescRegion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DescRegion");
            }
        }

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("IXMEVANModel", "Region_Country", "Country")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Country> Country
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Country>("IXMEVANModel.Region_Country", "Country");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Country>("IXMEVANModel.Region_Country", "Country", value);
                }
            }
        }

        #endregion
    }
}
