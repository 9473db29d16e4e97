namespace RENLEREN.SetupUI
{
    /// <summary>
    /// The products of the download provider, by product id.
    /// </summary>
    internal enum ProductProgram
    {
        RENLEREN = 1
    }
}
