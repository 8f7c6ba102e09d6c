/*
 * Maps the follow_resume table. Each row is one day's summary for a source and device: position
 * and event counts, the first and last times, distances, and durations spent idle, with ignition,
 * in motion and brushing.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Entities;

[Table("follow_resume")]
[PrimaryKey(nameof(ReferenceDate), nameof(Source), nameof(DeviceId))]
public class FollowResume
{
    /// <summary>
    /// A SQL date column keeps only the calendar day, so any time of day on ReferenceDate is
    /// dropped when stored.
    /// </summary>
    [Key]
    [Column(TypeName = "date")]
    public DateTime ReferenceDate { get; set; }

    [Key]
    [StringLength(45)]
    public string Source { get; set; } = null!;

    [Key]
    [Column("DeviceID")]
    [StringLength(45)]
    public string DeviceId { get; set; } = null!;

    public int PositionsCount { get; set; }

    public int EventsCount { get; set; }

    /// <summary>
    /// TimeSpan properties map to SQL time columns by default, which hold only values below 24
    /// hours.
    /// </summary>
    public TimeSpan StartTime { get; set; }

    public TimeSpan EndTime { get; set; }

    public double Distance { get; set; }

    public TimeSpan IdleTime { get; set; }

    public TimeSpan IgnitionTime { get; set; }

    public TimeSpan MotionTime { get; set; }

    public TimeSpan BrushTime { get; set; }

    public double BrushDistance { get; set; }

    public string EventsCounters { get; set; } = null!;
}
