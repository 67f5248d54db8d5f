namespace Ad760x.Afm.CommonTypes
{
    /// <summary>
    /// Operating modes; the names are the Mode keys of the part dictionaries.
    /// </summary>
    public enum SelectMode
    {
        Hardware,
        Software,
    }
}
