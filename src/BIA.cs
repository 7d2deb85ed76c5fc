namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The BIA segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class BIA
    {
    }
}
