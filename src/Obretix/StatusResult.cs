namespace Obretix
{
    /// <summary>
    /// Outcome of a drive operation; SUCCESS is zero.
    /// </summary>
    public enum StatusResult
    {
        SUCCESS = 0,
        UNSUCCESSFUL = 1,
        NotEnoughRights = 2
    }
}
