/*
 * Supported parts, plus a register-map subset; AD7606B is ordinal 1 in one enum and 2 in the
 * other.
 */
namespace Ad760x.Afm.CommonTypes
{
    public enum Parts
    {
        AD7606,
        AD7606B,
        AD7606C_16,
        AD7606C_18,       
        AD7608,
        AD7609,
    }

    public enum PartsWithRegisterMap
    {
        AD7606C_18,
        AD7606C_16,           
        AD7606B,        
    }
}
