namespace IXMEVAN
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="IXMEVAN")]
	public class IXMEVANDataContext : System.Data.Linq.DataContext
	{
		
		public IXMEVANDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IXMEVANConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		public IXMEVANDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public IXMEVANDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public IXMEVANDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public IXMEVANDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Store> Stores
		{
			get
			{
				return this.GetTable<Store>();
			}
		}

        private static MappingSource mappingSource = new AttributeMappingSource();
    }

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Store")]
	public class Store : INotifyPropertyChanging, INotifyPropertyChanged
	{
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _IdStore;

        private int _IdCountry;

        private string _IndStore;

        private string _Name;

        private string _JDACode;

        private string _RPASCode;

        private string _HFMCode;

        public Store()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdStore", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int IdStore
        {
            get
            {
                return this._IdStore;
            }
            set
            {
                if ((this._IdStore != value))
                {
                    this.SendPropertyChanging();
                    this._IdStore = value;
                    this.SendPropertyChanged("IdStore");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCountry", DbType="Int NOT NULL")]
        public int IdCountry
        {
            get
            {
                return this._IdCountry;
            }
            set
            {
                if ((this._IdCountry != value))
                {
                    this.SendPropertyChanging();
                    this._IdCountry = value;
                    this.SendPropertyChanged("IdCountry");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndStore", DbType="VarChar(100)")]
        public string IndStore
        {
            get
            {
                return this._IndStore;
            }
            set
            {
                if ((this._IndStore != value))
                {
                    this.SendPropertyChanging();
                    this._IndStore = value;
                    this.SendPropertyChanged("IndStore");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50)")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JDACode", DbType="VarChar(50)")]
        public string JDACode
        {
            get
            {
                return this._JDACode;
            }
            set
            {
                if ((this._JDACode != value))
                {
                    this.SendPropertyChanging();
                    this._JDACode = value;
                    this.SendPropertyChanged("JDACode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RPASCode", DbType="VarChar(50)")]
        public string RPASCode
        {
            get
            {
                return this._RPASCode;
            }
            set
            {
                if ((this._RPASCode != value))
                {
                    this.SendPropertyChanging();
                    this._RPASCode = value;
                    this.SendPropertyChanged("RPASCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HFMCode", DbType="VarChar(50)")]
        public string HFMCode
        {
            get
            {
                return this._HFMCode;
            }
            set
            {
                if ((this._HFMCode != value))
                {
                    this.SendPropertyChanging();
                    this._HFMCode = value;
                    this.SendPropertyChanged("HFMCode");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
