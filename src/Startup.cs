/*
 * Extension method that registers GeostoreContext with dependency injection. It forwards the app
 * name and connection string name to AddSqlServer and returns that call's result for chaining.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Aldavo.Labs.Contexts.SqlServer;

namespace Aldavo.Labs.Data.GeostoreEntities;

public static class Startup
{
    public static IServiceCollection AddGeostoreDbContext(
        this IServiceCollection services,
        string appName,
        string connectionStringName
    )
        => services.AddSqlServer<GeostoreContext>(
            appName,
            connectionStringName
        );
}
