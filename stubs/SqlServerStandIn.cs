// Stand-in for SQL Server, for the tests only: no SQL Server can be had where they run. An in-memory
// SQLite database, kept open while the stand-in lives, behind DbContextOptions<GeostoreContext>. Its
// interceptor runs the EXEC of sp_GetLatestDevicePositionSnapshot as the same query in SQLite, with
// the window taken from the command's parameter. Limit: SQLite cannot fill follow_item's ID, an
// identity outside the key, so follow_item rows are not stored on it.
using System.Data.Common;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Aldavo.Labs.Data.GeostoreEntities.Stubs;

public sealed class SqlServerStandIn : IDisposable
{
    private readonly SqliteConnection _connection = new("Data Source=:memory:");

    public SqlServerStandIn()
    {
        _connection.Open();
        Options = new DbContextOptionsBuilder<GeostoreContext>()
            .UseSqlite(_connection)
            .AddInterceptors(new SnapshotProcedure())
            .Options;
    }

    public DbContextOptions<GeostoreContext> Options { get; }

    public void Dispose() => _connection.Dispose();

    private sealed class SnapshotProcedure : DbCommandInterceptor
    {
        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(
            DbCommand command,
            CommandEventData eventData,
            InterceptionResult<DbDataReader> result,
            CancellationToken cancellationToken = default)
        {
            const string procedure = "EXEC sp_GetLatestDevicePositionSnapshot ";
            if (command.CommandText.StartsWith(procedure))
            {
                var window = command.CommandText[procedure.Length..];
                command.CommandText = $"""
                    SELECT "Source", "DeviceID", "Timestamp", "Lat", "Lon", CAST("Speed" AS INTEGER) AS "Speed"
                    FROM (
                        SELECT "Source", "DeviceID", "Timestamp", "Lat", "Lon", "Speed",
                               ROW_NUMBER() OVER (PARTITION BY "Source", "DeviceID" ORDER BY "Timestamp" DESC) AS "RowNumber"
                        FROM "follow_device"
                        WHERE julianday("Timestamp") >= julianday('now', '-' || {window} || ' minutes')
                    )
                    WHERE "RowNumber" = 1
                    """;
            }

            return ValueTask.FromResult(result);
        }
    }
}
