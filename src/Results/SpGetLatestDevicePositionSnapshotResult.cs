/*
 * Keyless row shape for the snapshot procedure. Its property names match the columns
 * GeostoreContext maps, and Speed may be null.
 */
namespace Aldavo.Labs.Data.GeostoreEntities.Results;

public class SpGetLatestDevicePositionSnapshotResult
{
    public string Source { get; set; }
    public string DeviceID { get; set; }
    public DateTime Timestamp { get; set; }
    public float Lat { get; set; }
    public float Lon { get; set; }
    public int? Speed { get; set; }
}
