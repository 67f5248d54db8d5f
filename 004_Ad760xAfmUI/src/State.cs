/*
 * Names three states, OK, Ready and Invalid, valued 0 to 2 by declaration order.
 */
namespace Ad760x.Afm.UI
{
    public enum State
    {
        OK,
        Ready,
        Invalid
    }
}
