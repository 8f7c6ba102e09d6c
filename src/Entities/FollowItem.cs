/*
 * Maps the follow_item table. Rows are keyed by source, device and creation instant, so one source
 * can store only one position per device per moment. Each row holds a float position, optional
 * speed, direction and plate, and an attributes string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Entities;

[Table("follow_item")]
[PrimaryKey(nameof(Source), nameof(DeviceId), nameof(CreationDate))]
public class FollowItem
{
    /// <summary>
    /// Not part of the key. GeostoreContext marks it as generated on add, so the database supplies
    /// it on insert.
    /// </summary>
    [Column("ID")]
    public long Id { get; set; }

    [Key]
    public DateTime CreationDate { get; set; }

    public float Lat { get; set; }

    public float Lon { get; set; }

    public short? Speed { get; set; }

    public short? Direction { get; set; }

    [Key]
    [Column("DeviceID")]
    [StringLength(45)]
    public string DeviceId { get; set; } = null!;

    [Key]
    [StringLength(45)]
    public string Source { get; set; } = null!;

    [StringLength(10)]
    public string? Plate { get; set; }

    public string Attributes { get; set; }
}
