/*
 * Maps the follow_error table. Each row records an error message for one task, source, device and
 * start-to-end date range, together with the import time and an optional count.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Entities;

/// <summary>
/// The PrimaryKey attribute sets the key column order: TaskId, Source, DeviceId, StartDate,
/// EndDate. A second error for the same five values collides with the existing row.
/// </summary>
[Table("follow_error")]
[PrimaryKey(nameof(TaskId), nameof(Source), nameof(DeviceId), nameof(StartDate), nameof(EndDate))]
public class FollowError
{
    [Key]
    [StringLength(256)]
    public string TaskId { get; set; } = null!;

    [Key]
    [StringLength(45)]
    public string Source { get; set; } = null!;

    [Key]
    [Column("DeviceID")]
    [StringLength(45)]
    public string DeviceId { get; set; } = null!;

    [Key]
    public DateTime StartDate { get; set; }

    [Key]
    public DateTime EndDate { get; set; }

    public DateTime ImportDate { get; set; }

    public string ErrorMessage { get; set; } = null!;

    public int? Count { get; set; }
}
