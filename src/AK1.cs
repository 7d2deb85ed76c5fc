namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The AK1 segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class AK1
    {
    }
}
