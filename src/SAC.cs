namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The SAC segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class SAC
    {
    }
}
