/*
 * Maps a microphone type to its rules builder. Every builder returned derives from the same base
 * builder, and a type without a case gives null, which callers must check for.
 */
namespace REPINFRA
{
    public class MicrophoneRulesFactory
    {
        public static IMicrophoneRulesBuilder CreateRulesBuilder(enMicrophoneType microphone_type)
        {
            switch (microphone_type)
            {
            case enMicrophoneType.ZENTEVIK_SPEECH_MIKE:
                return new RulesBuilderZentevikSpeechMike();
            case enMicrophoneType.ZENTEVIK_SPEECH_MIKE_CLASSIC:
                return new RulesBuilderZentevikSpeechMikeClassic();
            case enMicrophoneType.ZENTEVIK_FOOT_PEDAL:
                return new RulesBuilderZentevikFootPedal();
            case enMicrophoneType.NUANCE_POWERMIC_II:
                return new RulesBuilderPowerMicII();
            default:
                // An unsupported type returns null instead of throwing.
                return null;
            }
        }
    }
}
