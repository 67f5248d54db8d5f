/*
 * CRC interface kinds, and DOUT line counts whose values equal the count.
 */
namespace Ad760x.Afm.CommonTypes
{
    public enum CrcInterface
    {
        Parallel,
        Serial,
    }

    public enum CrcNumberOfDoutLines
    {
        One = 1,
        Two = 2,
        Four = 4,
        Eight = 8,
    }
}
