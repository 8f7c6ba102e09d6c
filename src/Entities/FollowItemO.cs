/*
 * Maps the follow_item_o table, keyed by a long ID. Each row holds a double-precision position,
 * optional float speed and direction, the device, the source and an optional plate. Two named
 * indexes start with DeviceID and Source for lookups by device.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Data.GeostoreEntities.Entities;

[Table("follow_item_o")]
[Index(nameof(DeviceId), nameof(Source), Name = "IX_SEEK")]
[Index(nameof(DeviceId), nameof(Source), nameof(CreationDate), Name = "IX_DeviceIDSource")]
public class FollowItemO
{
    [Key]
    [Column("ID")]
    public long Id { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime CreationDate { get; set; }

    public double Lat { get; set; }

    public double Lon { get; set; }

    public float? Speed { get; set; }

    public float? Direction { get; set; }

    [Column("DeviceID")]
    [StringLength(45)]
    public string DeviceId { get; set; } = null!;

    [StringLength(45)]
    public string Source { get; set; } = null!;

    [StringLength(10)]
    public string? Plate { get; set; }
}
