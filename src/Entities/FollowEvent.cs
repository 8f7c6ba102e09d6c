/*
 * Maps the follow_event table, keyed by a long ID. Each row holds an event's date,
 * double-precision position, optional type, duration and distance, a required detail text, the
 * device and source, and optional JSON detail and plate. Its indexes are configured in
 * GeostoreContext.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Entities;

[Table("follow_event")]
public class FollowEvent
{
    [Key]
    [Column("ID")]
    public long Id { get; set; }

    /// <summary>
    /// A SQL Server datetime column keeps less sub-second precision than .NET DateTime, so the
    /// stored value can differ slightly from the one written.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime EventDate { get; set; }

    public double Lat { get; set; }

    public double Lon { get; set; }

    public short? EventType { get; set; }

    /// <summary>
    /// Maps to time(6), which keeps microseconds.
    /// </summary>
    [Precision(6)]
    public TimeSpan? Duration { get; set; }

    public float? Distance { get; set; }

    [StringLength(250)]
    public string Detail { get; set; } = null!;

    [Column("DeviceID")]
    [StringLength(45)]
    public string DeviceId { get; set; } = null!;

    [StringLength(45)]
    public string Source { get; set; } = null!;

    public string? JsonDetail { get; set; }
    
    [StringLength(10)]
    public string? Plate { get; set; }
}
