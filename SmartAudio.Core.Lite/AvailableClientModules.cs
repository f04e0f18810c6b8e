namespace SmartAudio.Core
{
    /// <summary>
    /// Names of the framework's clients; an application adds its own in a derived class.
    /// </summary>
    public class AvailableClientModules
    {
        public const string MainClient = "Main Client";
    }

    /// <summary>
    /// Names of the framework's handlers; an application adds its own in a derived class.
    /// </summary>
    public class AvailableHandlers
    {
        public const string MainHandler = "Main Window Handler";
    }
}
