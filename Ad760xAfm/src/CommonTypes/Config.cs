/*
 * Two configuration identifiers, A and B, with default ordinals 0 and 1.
 */
namespace Ad760x.Afm.CommonTypes
{
    public enum Config
    {
        ConfigA,
        ConfigB,
    }
}
