namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The AK9 segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class AK9
    {
    }
}
