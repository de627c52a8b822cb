/*
 * Reuses the base builder's command rules but lays out a different set of buttons: it adds
 * transcribe, confirm and two tab buttons, and moves the F1 and F2 ids.
 */
namespace REPINFRA
{
    public class RulesBuilderPowerMicII : RulesBuilderZentevikSpeechMike
    {
        /// <summary>
        /// Button ids must stay distinct, because AllowedCompositeCommands is a Dictionary and Add
        /// throws on a repeated key. Here they are 19, 5, 9, 13, 11, 49, 7, 17, 43 and 45.
        /// </summary>
        public override AllowedCompositeCommands BuildAllowedCommands()
        {
            AllowedCompositeCommands container = new AllowedCompositeCommands();

            build_play(container);
            build_record(container);
            build_transcribe(container);
            build_fwd(container);
            build_rwd(container);
            build_f1(container);
            build_f2(container);
            build_confirm(container);
            build_tab_back(container);
            build_tab_next(container);

            return container;
        }

        protected void build_transcribe(AllowedCompositeCommands container)
        {
            container.Add(9, FunctionalityCommands);
        }

        protected void build_confirm(AllowedCompositeCommands container)
        {
            container.Add(17, FunctionalityCommands);
        }

        protected void build_tab_back(AllowedCompositeCommands container)
        {
            // The tab buttons accept the winding commands first and then the functionality
            // commands, with the shared NOT_USED appearing only once.
            container.Add(43, MergeCommands(WindingCommands, FunctionalityCommands));
        }

        protected void build_tab_next(AllowedCompositeCommands container)
        {
            container.Add(45, MergeCommands(WindingCommands, FunctionalityCommands));
        }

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
