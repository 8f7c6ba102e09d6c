using Aldavo.Labs.Data.GeostoreEntities.Entities;
using Aldavo.Labs.Data.GeostoreEntities.Enums;
using Aldavo.Labs.Data.GeostoreEntities.Stubs;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Tests;

public sealed class StoreTests : IDisposable
{
    private readonly SqlServerStandIn _server = new();

    public StoreTests()
    {
        using var context = new GeostoreContext(_server.Options);
        context.Database.EnsureCreated();
    }

    public void Dispose() => _server.Dispose();

    private void Store(params object[] rows)
    {
        using var context = new GeostoreContext(_server.Options);
        context.AddRange(rows);
        context.SaveChanges();
    }

    private static FollowError ImportError() => new()
    {
        TaskId = "import-7", Source = "gps", DeviceId = "truck-1",
        StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 2),
        ImportDate = new DateTime(2026, 12, 2, 1, 0, 0), ErrorMessage = "timeout"
    };

    private static FollowDevice State(string source, string deviceId, DateTime timestamp, short? speed) => new()
    {
        Source = source, DeviceId = deviceId, CreatedOn = timestamp, Timestamp = timestamp,
        Lat = 45.5f, Lon = 9.25f, Speed = speed
    };

    [Fact]
    public void Tracking_rows_are_stored_and_read_back_through_the_dbsets()
    {
        var day = new DateTime(2026, 12, 1);
        var instant = new DateTime(2026, 12, 1, 8, 30, 0);
        Store(
            State("gps", "truck-1", instant, speed: null),
            new FollowEvent
            {
                EventDate = instant, Lat = 45.5, Lon = 9.25, EventType = (short) GeoStoreEventType.IgnitionOn,
                Duration = TimeSpan.FromMinutes(3), Detail = "", DeviceId = "truck-1", Source = "gps"
            },
            ImportError(),
            new FollowResume
            {
                ReferenceDate = day, Source = "gps", DeviceId = "truck-1", PositionsCount = 2,
                Distance = 12.5, EventsCounters = "{\"6\":1}"
            },
            new FollowResumeRequest {ReferenceDate = day, Source = "gps", DeviceId = "truck-1"},
            new FollowItemO {CreationDate = instant, Lat = 45.5, Lon = 9.25, DeviceId = "truck-1", Source = "gps"},
            new FollowItemO {CreationDate = instant, Lat = 45.5, Lon = 9.25, DeviceId = "truck-1", Source = "gps"});

        using var context = new GeostoreContext(_server.Options);
        var device = context.FollowDevices.Single();
        Assert.Null(device.Speed);
        Assert.Null(device.Ignition);
        Assert.Null(device.Odometer);
        Assert.Equal(GeoStoreEventType.IgnitionOn, (GeoStoreEventType) context.FollowEvents.Single().EventType!);
        Assert.Equal("timeout", context.FollowErrors.Single().ErrorMessage);
        Assert.Equal(2, context.FollowResumes.Single(r => r.ReferenceDate == day).PositionsCount);
        Assert.Equal("truck-1", context.FollowResumeRequests.Single(r => r.ReferenceDate == day).DeviceId);
        var positions = context.FollowItemOs.Where(p => p.DeviceId == "truck-1" && p.CreationDate == instant).ToList();
        Assert.Equal(2, positions.Select(p => p.Id).Distinct().Count());
    }

    [Fact]
    public void A_second_import_error_with_the_same_key_is_refused()
    {
        Store(ImportError());

        Assert.Throws<DbUpdateException>(() => Store(ImportError()));
    }

    [Fact]
    public async Task The_snapshot_returns_the_newest_state_of_each_device_within_the_window()
    {
        var now = DateTime.UtcNow;
        Store(
            State("gps", "truck-1", now.AddMinutes(-5), speed: 30),
            State("gps", "truck-1", now.AddMinutes(-2), speed: 42),
            State("gps", "truck-2", now.AddMinutes(-30), speed: 50),
            State("obd", "truck-1", now.AddMinutes(-1), speed: null));

        using var context = new GeostoreContext(_server.Options);
        var rows = (await context.sp_GetLatestDevicePositionSnapshot(10)).OrderBy(r => r.Source).ToList();

        Assert.Equal(2, rows.Count);
        Assert.Equal(("gps", "truck-1", now.AddMinutes(-2), 42), (rows[0].Source, rows[0].DeviceID, rows[0].Timestamp, rows[0].Speed));
        Assert.Equal((45.5f, 9.25f), (rows[0].Lat, rows[0].Lon));
        Assert.Equal(("obd", "truck-1", now.AddMinutes(-1), (int?) null), (rows[1].Source, rows[1].DeviceID, rows[1].Timestamp, rows[1].Speed));
    }
}
