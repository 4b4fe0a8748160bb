// Stand-in: a small Entity Framework v1 store provider for PostgreSQL over Npgsql, since no registry
// serves one. It holds only what IXMEVAN.WCF.Store's calls need: the factory, the provider services,
// a manifest with the store types int4 and varchar, and the SQL generator in PgSqlGenerator.cs.
using System;
using System.Collections;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using Npgsql;

namespace Stubs
{
    /// <summary>
    /// Registered under <c>system.data/DbProviderFactories</c>; EF finds its services through
    /// <see cref="IServiceProvider"/>. Its connections are plain Npgsql connections.
    /// </summary>
    public sealed class PgEntityProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PgEntityProviderFactory Instance = new PgEntityProviderFactory();

        static PgEntityProviderFactory()
        {
            EntitySchemaWorkaround.Apply();
        }

        public override DbConnection CreateConnection() { return NpgsqlFactory.Instance.CreateConnection(); }
        public override DbCommand CreateCommand() { return NpgsqlFactory.Instance.CreateCommand(); }
        public override DbParameter CreateParameter() { return NpgsqlFactory.Instance.CreateParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return NpgsqlFactory.Instance.CreateConnectionStringBuilder(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PgProviderServices.Instance : null;
        }
    }

    sealed class PgProviderServices : DbProviderServices
    {
        internal static readonly PgProviderServices Instance = new PgProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree commandTree)
        {
            return CreateCommandDefinition(PgSqlGenerator.Generate(commandTree));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection) { return PgProviderManifest.Token; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new PgProviderManifest(); }
    }

    sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        internal const string Token = "PostgreSQL";

        const string Xml =
            "<ProviderManifest Namespace='PostgreSQL' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>" +
            "<Type Name='int4' PrimitiveTypeKind='Int32' />" +
            "<Type Name='varchar' PrimitiveTypeKind='String'><FacetDescriptions>" +
            "<MaxLength Minimum='1' Maximum='10485760' DefaultValue='8000' Constant='false' />" +
            "<Unicode DefaultValue='false' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />" +
            "</FacetDescriptions></Type></Types><Functions /></ProviderManifest>";

        internal PgProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        /// <summary>
        /// Only int4 is read as Int32. Every other store type comes back as a string, keeping any
        /// int MaxLength. A full PostgreSQL provider manifest maps types such as bool, numeric and
        /// timestamp to their own EDM types.
        /// </summary>
        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            if (storeType.EdmType.Name == "int4")
                return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Int32));
            return StringType(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.String), storeType);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            // The cast throws for a non-primitive EDM type. Every primitive kind except Int32 is
            // stored as varchar here, so a Boolean or DateTime member gets a string column.
            if (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind == PrimitiveTypeKind.Int32)
                return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["int4"]);
            return StringType(StoreTypeNameToStorePrimitiveType["varchar"], edmType);
        }

        static TypeUsage StringType(PrimitiveType type, TypeUsage from)
        {
            Facet maxLength;
            if (from.Facets.TryGetValue("MaxLength", false, out maxLength) && maxLength.Value is int)
                return TypeUsage.CreateStringTypeUsage(type, false, false, (int)maxLength.Value);
            return TypeUsage.CreateStringTypeUsage(type, false, false);
        }

        protected override XmlReader GetDbInformation(string informationType) { return null; }
    }

    /// <summary>
    /// Debian's System.Data.Entity carries none of its XSD resources, so every model load fails while
    /// it builds its schema sets. This fills EF's caches of those sets before any model loads: empty
    /// sets, and schemas that take any content for the provider manifest and the mapping.
    /// </summary>
    static class EntitySchemaWorkaround
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        internal static void Apply()
        {
            Assembly ef = typeof(DbProviderServices).Assembly;
            object memoizer = ef.GetType("System.Data.EntityModel.SchemaObjectModel.Schema+SomSchemaSetHelper")
                .GetField("_cachedSchemaSets", Private).GetValue(null);
            var cache = (IDictionary)memoizer.GetType().GetField("_resultCache", Private).GetValue(memoizer);
            Type result = memoizer.GetType().GetNestedType("Result", BindingFlags.NonPublic)
                .MakeGenericType(memoizer.GetType().GetGenericArguments());
            foreach (object option in Enum.GetValues(ef.GetType("System.Data.EntityModel.SchemaObjectModel.SchemaDataModelOption")))
            {
                XmlSchemaSet set = option.ToString() == "ProviderManifestModel"
                    ? AnyContent("http://schemas.microsoft.com/ado/2006/04/edm/providermanifest", "ProviderManifest")
                    : new XmlSchemaSet();
                Func<XmlSchemaSet> value = () => set;
                cache[option] = Activator.CreateInstance(result, Private, null, new object[] { value }, null);
            }
            ef.GetType("System.Data.Mapping.StorageMappingItemLoader").GetField("s_mappingXmlSchema", Private)
                .SetValue(null, AnyContent("urn:schemas-microsoft-com:windows:storage:mapping:CS", "Mapping"));
        }

        static XmlSchemaSet AnyContent(string ns, string root)
        {
            var set = new XmlSchemaSet();
            set.Add(ns, XmlReader.Create(new StringReader(
                "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' elementFormDefault='qualified' targetNamespace='" + ns + "'>" +
                "<xs:element name='" + root + "'><xs:complexType><xs:sequence>" +
                "<xs:any processContents='skip' minOccurs='0' maxOccurs='unbounded' /></xs:sequence>" +
                "<xs:anyAttribute processContents='skip' /></xs:complexType></xs:element></xs:schema>")));
            return set;
        }
    }
}
