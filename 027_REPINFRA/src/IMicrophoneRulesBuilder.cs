namespace REPINFRA
{
    /// <summary>
    /// Interface for building microphone command rules
    /// </summary>
    public interface IMicrophoneRulesBuilder
    {
        /// <summary>
        /// Builds the composite command rules; BuildAllowedCommands gives the combinations that are
        /// allowed.
        /// </summary>
        CompositeMicCommandRuleContainer BuildCommandRules();
        AllowedCompositeCommands BuildAllowedCommands();
    }
}
