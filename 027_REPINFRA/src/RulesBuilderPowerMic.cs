/*
 * Builds the allowed composite commands for PowerMic buttons on top of the
 * RulesBuilderZentevikSpeechMike base. BuildAllowedCommands creates one container and passes it
 * through inherited and local build steps, each of which adds an entry keyed by a button number.
 * This class also overrides the F1 and F2 button numbers.
 */
namespace REPINFRA
{
    /// <summary>
    /// Generator of all speech commands for PowerMic buttons
    /// </summary>
    public class RulesBuilderPowerMic : RulesBuilderZentevikSpeechMike
    {
        /// <summary>
        /// Build all allowedCompositeCommands for the PowerMic buttons
        /// </summary>
        /// <returns></returns>
        public override AllowedCompositeCommands BuildAllowedCommands()
        {
            // A fresh container is built on each call, so repeated calls never share entries.
            var allowedCommands = new AllowedCompositeCommands();

            build_play(allowedCommands);
            build_record(allowedCommands);
            build_transcribe(allowedCommands);

            build_fwd(allowedCommands);
            build_rwd(allowedCommands);
            build_f1(allowedCommands);
            build_f2(allowedCommands);
            build_confirm(allowedCommands);
            build_tab_back(allowedCommands);
            build_tab_next(allowedCommands);

            return allowedCommands;
        }

        /// <summary>
        /// Adds button 9, which allows only the functionality commands.
        /// </summary>
        protected void build_transcribe(AllowedCompositeCommands container)
        {
            container.Add(9, FunctionalityCommands);
        }

        /// <summary>
        /// Adds button 17, with the same functionality-only set as transcribe.
        /// </summary>
        protected void build_confirm(AllowedCompositeCommands container)
        {
            container.Add(17, FunctionalityCommands);
        }

        protected void build_tab_back(AllowedCompositeCommands container)
        {
            // Tab back and tab next accept both winding and functionality commands, combined
            // through MergeCommands.
            container.Add(43, MergeCommands(WindingCommands, FunctionalityCommands));
        }

        protected void build_tab_next(AllowedCompositeCommands container)
        {
            container.Add(45, MergeCommands(WindingCommands, FunctionalityCommands));
        }

        /// <summary>
        /// Overrides the button number the base class uses for F2; F1 below does the same.
        /// </summary>
        protected override int F2ButtonId
        {
            get { return 7; }
        }

        protected override int F1ButtonId
        {
            get { return 49; }
        }
    }
}
