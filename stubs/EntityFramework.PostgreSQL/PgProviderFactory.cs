// Stands in for an EF4 (System.Data.Entity) store provider for PostgreSQL: the factory registered in config.
using System;
using System.Data.Common;
using System.Reflection;
using Npgsql;

namespace EntityFramework.PostgreSQL
{
    /// <summary>
    /// Hands connections, commands and parameters on to Npgsql and gives EF4 its DbProviderServices.
    /// Register under the invariant name the SSDL files name (Provider="Npgsql.EF4").
    /// </summary>
    public sealed class PgProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PgProviderFactory Instance = new PgProviderFactory();

        static PgProviderFactory()
        {
            // Mono builds System.Data.Entity without its embedded XSD schemas; EF6 carries the same
            // files under the same names. EF4 asks for this factory before it reads any metadata.
            AppDomain.CurrentDomain.ResourceResolve += ResolveSchemas;
        }

        private static Assembly ResolveSchemas(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal)
                && args.RequestingAssembly != null && args.RequestingAssembly.GetName().Name == "System.Data.Entity")
                return Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
            return null;
        }

        public override DbConnection CreateConnection() { return NpgsqlFactory.Instance.CreateConnection(); }
        public override DbCommand CreateCommand() { return NpgsqlFactory.Instance.CreateCommand(); }
        public override DbParameter CreateParameter() { return NpgsqlFactory.Instance.CreateParameter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PgProviderServices.Instance : null;
        }
    }
}
