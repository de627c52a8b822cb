/*
 * Defines a master template kind that differs from its base in two ways: its configuration path is
 * "preliminary_master_templates", and Clone loads the clone's content. Copy and disposal add
 * nothing of their own. The disposal helpers are empty, so both Dispose paths just forward to the
 * base with the same flag.
 */
using System;
using REPINFRA;

namespace REPTMPL
{
    public class PreliminaryMasterTemplate : MasterTemplateBase, IPreliminaryMasterTemplate
    {

        public PreliminaryMasterTemplate()
        {
        }

        public override Object Clone()
        {
            PreliminaryMasterTemplate cloned_object = null;
            // The cast throws InvalidCastException if base.Clone returns another type.
            cloned_object = (PreliminaryMasterTemplate)base.Clone();
            // LoadNow loads the clone's content before the clone is returned.
            cloned_object.LoadNow();
            return (Object)cloned_object;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }

        /// <summary>
        /// The try/finally keeps base.Dispose running even if a helper throws.
        /// </summary>
        protected override void Dispose(bool explicitlyCalled)
        {
            if (explicitlyCalled)
	        {
                // Explicit dispose
                try
                {
                    do_me();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
	        else
	        {
                // Destructor called
                try
                {
                    do_me_too();
                }
                finally
                {
                    base.Dispose(false);
                }
	        }
        }

        protected override string get_cfg_path()
        {
            string cfg_path = "preliminary_master_templates";
	        return cfg_path;
        }

        private void do_me()
        {
            do_me_too();
        }
        
        private void do_me_too()
        {
        }
    }
}
