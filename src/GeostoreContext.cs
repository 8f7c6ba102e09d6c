/*
 * Entity Framework Core context exposing the seven follow tables as sets. OnModelCreating adds
 * fluent index settings for FollowEvent and FollowItem, then calls OnModelCreatingPartial. That
 * method registers a keyless result type that is backed by no table. The async
 * sp_GetLatestDevicePositionSnapshot method fills that type by executing the stored procedure and
 * returns the rows as a detached array.
 */
using Microsoft.EntityFrameworkCore;
using Aldavo.Labs.Data.GeostoreEntities.Results;

namespace Aldavo.Labs.Data.GeostoreEntities;

public class GeostoreContext : DbContext
{
    /// <summary>
    /// Creates a context without options. EF Core then needs a provider configured some other way
    /// before the first query.
    /// </summary>
    public GeostoreContext()
    {
    }

    public GeostoreContext(DbContextOptions<GeostoreContext> options)
        : base(options)
    {
    }

    public virtual DbSet<Entities.FollowDevice> FollowDevices { get; set; }

    public virtual DbSet<Entities.FollowError> FollowErrors { get; set; }

    public virtual DbSet<Entities.FollowEvent> FollowEvents { get; set; }

    public virtual DbSet<Entities.FollowItem> FollowItems { get; set; }

    public virtual DbSet<Entities.FollowItemO> FollowItemOs { get; set; }

    public virtual DbSet<Entities.FollowResume> FollowResumes { get; set; }

    public virtual DbSet<Entities.FollowResumeRequest> FollowResumeRequests { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Entities.FollowEvent>(entity =>
        {
            // Each index leads with EventDate, so date-range filters can use it. A fill factor of
            // 90 leaves about a tenth of each index page free for later inserts.
            entity.HasIndex(e => new {e.EventDate, e.DeviceId, e.Source}, "IX_EventByDeviceAndPlate")
                .HasFillFactor(90);

            entity.HasIndex(e => new {e.EventDate, e.Plate}, "IX_EventByPlateAndDate")
                .HasFillFactor(90);

            entity.HasIndex(e => new {e.EventDate, e.DeviceId, e.Source, e.EventType}, "IX_SameEventItem")
                .HasFillFactor(90);
        });

        modelBuilder.Entity<Entities.FollowItem>(entity =>
        {
            // Fluent configuration repeats the PrimaryKey attribute's column order and names the
            // constraint PK_FollowItem.
            entity.HasKey(e => new {e.Source, e.DeviceId, e.CreationDate})
                .HasName("PK_FollowItem");

            entity.HasIndex(e => new {e.CreationDate, e.DeviceId, e.Source}, "IX_AreFollowItems")
                .HasFillFactor(90);

            // This single-column index on CreationDate is stored in descending order, matching
            // newest-first scans.
            entity.HasIndex(e => e.CreationDate, "IX_CreationDateDesc")
                .HasFillFactor(90)
                .IsDescending();

            entity.HasIndex(e => new {e.CreationDate, e.DeviceId, e.Source}, "IX_DeviceIDSource")
                .HasFillFactor(90);

            entity.HasIndex(e => new {e.CreationDate, e.Id}, "IX_ID")
                .HasFillFactor(90);

            // Id is not part of the key, so it must be flagged as generated explicitly. EF then
            // omits it on insert and reads back the database value.
            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();
        });

        OnModelCreatingPartial(modelBuilder);
    }

    private void OnModelCreatingPartial(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<SpGetLatestDevicePositionSnapshotResult>(eb =>
        {
            // Without a key, EF can return these rows from queries but cannot track or save them.
            eb.HasNoKey();
            // Passing null maps the type to no table or view, so model building creates no table
            // for it. Rows come only from raw SQL.
            eb.ToView(null);

            // The mapped column names must match the column names in the procedure's result set,
            // or materialization fails.
            eb.Property(p => p.Source)
                .HasColumnName("Source");

            eb.Property(p => p.DeviceID)
                .HasColumnName("DeviceID");

            eb.Property(p => p.Lat)
                .HasColumnName("Lat");

            eb.Property(p => p.Lon)
                .HasColumnName("Lon");

            eb.Property(p => p.Timestamp)
                .HasColumnName("Timestamp");

            eb.Property(p => p.Speed)
                .HasColumnName("Speed");
        });
    }
    
    /// <summary>
    /// The {0} placeholder sends windowInMinute as a database parameter rather than splicing it
    /// into the SQL text. An EXEC statement cannot be wrapped in further SQL, so LINQ operators
    /// that compose onto the query would fail. This method only adds AsNoTracking and materializes
    /// the rows with ToArrayAsync.
    /// </summary>
    public async Task<IEnumerable<SpGetLatestDevicePositionSnapshotResult>> sp_GetLatestDevicePositionSnapshot(int windowInMinute)
        => await Set<SpGetLatestDevicePositionSnapshotResult>()
            .FromSqlRaw("EXEC sp_GetLatestDevicePositionSnapshot {0}", windowInMinute)
            .AsNoTracking()
            .ToArrayAsync();
}
