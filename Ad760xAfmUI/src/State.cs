/*
 * Three named states with fixed values: OK 0, Ready 1, Invalid 2.
 */
namespace Ad760x.Afm.UI
{
    public enum State
    {
        OK = 0,
        Ready = 1,
        Invalid = 2
    }
}
