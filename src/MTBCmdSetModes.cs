namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Whether a set command runs synchronously or asynchronously.
    /// </summary>
    public enum MTBCmdSetModes
    {
        Synchronous = 0,
        Asynchronous = 1
    }
}
