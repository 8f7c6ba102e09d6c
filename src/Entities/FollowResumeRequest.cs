/*
 * Maps the follow_resume_request table, which carries only the same three-part key as
 * follow_resume: one row per day, source and device.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Entities;

[Table("follow_resume_request")]
[PrimaryKey(nameof(ReferenceDate), nameof(Source), nameof(DeviceId))]
public class FollowResumeRequest
{
    /// <summary>
    /// Stored as a date column, so rows differing only in time of day share one key.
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
}
