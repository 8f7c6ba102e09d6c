using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Tests;

public class ModelTests
{
    [Fact]
    public void The_sql_server_script_holds_the_tracking_tables_keys_indexes_and_column_types()
    {
        using var context = new GeostoreContext(new DbContextOptionsBuilder<GeostoreContext>()
            .UseSqlServer("Server=localhost;Database=Geostore")
            .Options);

        var script = context.Database.GenerateCreateScript();

        Assert.Contains("CONSTRAINT [PK_FollowItem] PRIMARY KEY ([Source], [DeviceID], [CreationDate])", script);
        Assert.Matches(@"CREATE TABLE \[follow_item\] \([^;]*\[ID\] bigint NOT NULL IDENTITY", script);
        Assert.Contains("CREATE INDEX [IX_CreationDateDesc] ON [follow_item] ([CreationDate] DESC) WITH (FILLFACTOR = 90);", script);
        Assert.Matches(@"CREATE TABLE \[follow_item_o\] \(\s*\[ID\] bigint NOT NULL IDENTITY", script);
        Assert.Contains("CREATE INDEX [IX_SEEK] ON [follow_item_o] ([DeviceID], [Source]);", script);
        Assert.Contains("[EventDate] datetime NOT NULL", script);
        Assert.Contains("[Duration] time(6) NULL", script);
        Assert.Matches(@"CREATE TABLE \[follow_resume\] \(\s*\[ReferenceDate\] date NOT NULL", script);
        Assert.Contains("CONSTRAINT [PK_follow_resume] PRIMARY KEY ([ReferenceDate], [Source], [DeviceID])", script);
    }
}
