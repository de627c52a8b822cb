/*
 * Builds a template_chooser_pipe by creating, in a fixed order, one stage object per stage name,
 * finding each stage class by reflection in the executing assembly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TemplateMatching
{
    class template_chooser_pipe_builder
    {
        private static string build_full_type( string stage_name )
        {
            // For "weight" this gives "TemplateMatching.template_chooser_weight_stage".
            return string.Format( "TemplateMatching.template_chooser_{0}_stage", stage_name );
        }

        /// <summary>
        /// Virtual so a subclass can change which stages run and in what order; the list order is
        /// the order stages are added to the pipe.
        /// </summary>
        protected virtual List<string> get_stages()
        {
            return new List<string>() { "weight", "priority", "scope", "count_hits", "count_conds" };
        }

        public template_chooser_pipe BuildPipe()
        {
            template_chooser_pipe ret = new template_chooser_pipe();
            Assembly assembly = Assembly.GetExecutingAssembly();
            List<string> stages = get_stages();
            foreach ( string stage_name in stages )
            {
                Type stage_type = assembly.GetType( build_full_type( stage_name ) );
                // A name without a matching type makes GetType return null and CreateInstance
                // throw; each stage class needs a public parameterless constructor and must derive
                // from template_chooser_stage for the cast to succeed.
                template_chooser_stage stage = ( template_chooser_stage ) Activator.CreateInstance( stage_type );
                ret.Add( stage );
            }
            return ret;
        }
    }
}
