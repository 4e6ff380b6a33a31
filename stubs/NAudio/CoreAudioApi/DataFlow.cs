// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// The direction of an audio endpoint.
    /// </summary>
    public enum DataFlow
    {
        Render,
        Capture,
        All
    }
}
