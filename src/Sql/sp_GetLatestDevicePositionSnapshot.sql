-- Called by GeostoreContext.sp_GetLatestDevicePositionSnapshot: the newest follow_device row of each
-- device (Source, DeviceID) whose Timestamp lies within the last @WindowInMinute minutes (UTC). The
-- column names are those that GeostoreContext maps to SpGetLatestDevicePositionSnapshotResult.
CREATE OR ALTER PROCEDURE sp_GetLatestDevicePositionSnapshot
    @WindowInMinute int
AS
BEGIN
    SET NOCOUNT ON;

    SELECT [Source], [DeviceID], [Timestamp], [Lat], [Lon], CAST([Speed] AS int) AS [Speed]
    FROM (
        SELECT [Source], [DeviceID], [Timestamp], [Lat], [Lon], [Speed],
               ROW_NUMBER() OVER (PARTITION BY [Source], [DeviceID] ORDER BY [Timestamp] DESC) AS [RowNumber]
        FROM [follow_device]
        WHERE [Timestamp] >= DATEADD(MINUTE, -@WindowInMinute, GETUTCDATE())
    ) AS [Latest]
    WHERE [RowNumber] = 1;
END
