namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The MIT segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class MIT
    {
    }
}
