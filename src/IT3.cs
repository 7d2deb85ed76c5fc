namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The IT3 segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class IT3
    {
    }
}
