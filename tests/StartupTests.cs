using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Aldavo.Labs.Data.GeostoreEntities.Tests;

public class StartupTests
{
    private static GeostoreContext Resolve(string connectionStringName)
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["ConnectionStrings:Geostore"] = "Server=localhost;Database=Geostore;Integrated Security=true"
            })
            .Build();

        return new ServiceCollection()
            .AddSingleton<IConfiguration>(configuration)
            .AddGeostoreDbContext("TrackerApi", connectionStringName)
            .BuildServiceProvider()
            .CreateScope().ServiceProvider
            .GetRequiredService<GeostoreContext>();
    }

    [Fact]
    public void Registers_the_context_on_sql_server_with_the_named_connection_string_and_app_name()
    {
        using var context = Resolve("Geostore");

        Assert.True(context.Database.IsSqlServer());
        var connection = new SqlConnectionStringBuilder(context.Database.GetConnectionString());
        Assert.Equal("localhost", connection.DataSource);
        Assert.Equal("Geostore", connection.InitialCatalog);
        Assert.Equal("TrackerApi", connection.ApplicationName);
    }

    [Fact]
    public void A_connection_string_name_that_is_not_configured_fails_naming_it()
    {
        var error = Assert.Throws<InvalidOperationException>(() => Resolve("Reporting"));

        Assert.Contains("Reporting", error.Message);
    }
}
