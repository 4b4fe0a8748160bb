namespace IXMEVAN
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="IXMEVANModel", Name="StoreType")]
    public class StoreType : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new StoreType object.
        /// </summary>
        /// <param name="idStoreType">Initial value of the IdStoreType property.</param>
        public static StoreType CreateStoreType(global::System.Int32 idStoreType)
        {
            StoreType storeType = new StoreType();
            storeType.IdStoreType = idStoreType;
            return storeType;
        }

        private global::System.Int32 _IdStoreType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int32 IdStoreType
        {
            get
            {
                return _IdStoreType;
            }
            set
            {
                this.ReportPropertyChanging("IdStoreType");
                _IdStoreType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdStoreType");
            }
        }

        private global::System.String _DescStoreType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String DescStoreType
        {
            get
            {
                return _DescStoreType;
            }
            set
            {
                this.ReportPropertyChanging("DescStoreType");
                _DescStoreType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DescStoreType");
            }
        }

        private global::System.String _Code;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                _Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
            }
        }

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("IXMEVANModel", "FK_Store_StoreType", "Store")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Store> Store
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Store>("IXMEVANModel.FK_Store_StoreType", "Store");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Store>("IXMEVANModel.FK_Store_StoreType", "Store", value);
                }
            }
        }

        #endregion
    }
}
