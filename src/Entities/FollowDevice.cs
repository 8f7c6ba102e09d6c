/*
 * Entity Framework Core mapping for the follow_device table. Each row is one device reading keyed
 * by an integer ID, with two timestamps, a float latitude and longitude, and optional telemetry
 * values that stay null when a reading lacks them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.Data.GeostoreEntities.Entities;

[Table("follow_device")]
public class FollowDevice
{
    [Key]
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// The attribute fixes the column name as DeviceID. Both this and Source are capped at 45
    /// characters.
    /// </summary>
    [Column("DeviceID")]
    [StringLength(45)]
    public string DeviceId { get; set; } = null!;

    [StringLength(45)]
    public string Source { get; set; } = null!;

    public DateTime CreatedOn { get; set; }

    public DateTime Timestamp { get; set; }

    public float Lat { get; set; }

    public float Lon { get; set; }

    public short? Speed { get; set; }

    public short? Direction { get; set; }

    public bool? Ignition { get; set; }

    public bool? Motion { get; set; }

    public byte? FuelLevel { get; set; }

    public byte? BatteryLevel { get; set; }

    public short? Rpm { get; set; }

    public long? Odometer { get; set; }
}
