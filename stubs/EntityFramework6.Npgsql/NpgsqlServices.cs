// Stand-in for the NuGet package EntityFramework6.Npgsql (EF6's provider for PostgreSQL), which the registry does not serve.
// It knows just the store types of TestModel.ssdl and hands the SQL of NpgsqlSqlGenerator to Npgsql.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static NpgsqlServices Instance { get; } = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // This stub always returns 9.5, while the real provider derives the token from the
            // server version of the connection it is given.
            return "9.5";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            }
            command.CommandText = new NpgsqlSqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        const string Manifest = @"<ProviderManifest Namespace=""Npgsql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest"">
  <Types>
    <Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
    <Type Name=""varchar"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength Minimum=""1"" Maximum=""10485760"" DefaultValue=""10485760"" Constant=""false"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""timestamp"" PrimitiveTypeKind=""DateTime"">
      <FacetDescriptions>
        <Precision Minimum=""0"" Maximum=""6"" DefaultValue=""6"" Constant=""false"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""numeric"" PrimitiveTypeKind=""Decimal"">
      <FacetDescriptions>
        <Precision Minimum=""1"" Maximum=""1000"" DefaultValue=""28"" Constant=""false"" />
        <Scale Minimum=""0"" Maximum=""1000"" DefaultValue=""2"" Constant=""false"" />
      </FacetDescriptions>
    </Type>
  </Types>
</ProviderManifest>";

        public NpgsqlProviderManifest()
            : base(XmlReader.Create(new StringReader(Manifest)))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name]);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            // This stub maps a kind to the first matching type of its four-type manifest and drops
            // facets, while the real provider covers many more types and keeps facets such as
            // MaxLength.
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }
    }
}
