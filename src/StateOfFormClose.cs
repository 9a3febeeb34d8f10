namespace BelvaRix
{
    /// <summary>
    /// Members take implicit values 0 to 4, so the default value is Exit.
    /// </summary>
    public enum StateOfFormClose
    {
        Exit,
        Cancel,
        Close,
        Hide,
        None
    }
}
