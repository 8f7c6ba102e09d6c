using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Aldavo.Labs.Contexts.SqlServer;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers TContext for SQL Server; each context reads the named connection string from the
    /// IConfiguration in the services and connects under the given application name.
    /// </summary>
    public static IServiceCollection AddSqlServer<TContext>(
        this IServiceCollection services,
        string appName,
        string connectionStringName
    ) where TContext : DbContext
        => services.AddDbContext<TContext>((provider, options) =>
        {
            var connectionString = provider.GetRequiredService<IConfiguration>()
                                       .GetConnectionString(connectionStringName)
                                   ?? throw new InvalidOperationException(
                                       $"Connection string '{connectionStringName}' is not configured.");

            options.UseSqlServer(
                new SqlConnectionStringBuilder(connectionString) {ApplicationName = appName}.ConnectionString
            );
        });
}
