namespace SmartAudio.Core.Interfaces
{
    /// <summary>
    /// Traces the model of a client.
    /// </summary>
    public interface IModelTrace
    {
    }
}
