/*
 * Three input range kinds, with ordinals 0, 1 and 2 in the listed order.
 */
namespace Ad760x.Afm.CommonTypes
{
    public enum RangeType
    {
        SEB,
        SEU,
        DIFF,
    }
}
