/*
 * Named codes for event kinds. Each member is pinned to an explicit integer, so stored numbers
 * keep their meaning if members are added or reordered.
 */
namespace Aldavo.Labs.Data.GeostoreEntities.Enums
{
    public enum GeoStoreEventType
    {
        Unknown = 0,
        Stop = 1,
        Rfid = 2,
        Force = 3,
        Brush = 4,
        NoRead = 5,
        IgnitionOn = 6,
        IgnitionOff = 7,
        PtoOn = 8,
        PtoOff = 9,
        DoorOpen = 10,
        DoorClosed = 11,
        ManualUnlock = 12,
        DoubleRead = 13,
        ServiceInfo = 14,
        ProximityOn = 15,
        ProximityOff = 16,
        RollOn = 17,
        RollOff = 18,
        Wash = 19,
        TakeForSignal = 20,
        Sink = 21,
        FakeBin = 22,
        Transport = 23,
        BrushOff = 24,
        Testing = 25,
        /// <summary>
        /// The numbering jumps from 25 to 99 and 100. Casting any number in between yields a value
        /// with no named member.
        /// </summary>
        Anomaly = 99,
        Bin = 100
    }
}
