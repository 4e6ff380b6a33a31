// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
namespace NAudio.CoreAudioApi.Interfaces
{
    /// <summary>
    /// Where an endpoint's meter reads its peaks from. In the real NAudio this is the Windows COM
    /// interface; here the stand-in DirectSoundOut implements it.
    /// </summary>
    internal interface IAudioMeterInformation
    {
        float GetPeakValue();

        float GetChannelPeakValue(int channel);
    }
}
