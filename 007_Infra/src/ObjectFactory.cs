/*
 * Initialises configuration and builds objects from a configuration subtree. The five-argument
 * InitCFG forwards to an overload with a trailing false, and Create resolves a Type through
 * CreateType before instantiating it.
 */
using System;

namespace Infra
{
    /// <summary>
    /// The ObjectFactory definition.
    /// </summary>
    public partial class ObjectFactory
    {
        public delegate bool IsObjectMatch(object Object);

        #region Init static functions


        static public void InitCFG(string cfgFileLocation, string CurrApp, string CurrMachine,
            string CurrUser, string CurrGroup)
        {
            InitCFG(cfgFileLocation, CurrApp, CurrMachine, CurrUser, CurrGroup, false);
        }
        #endregion

        internal static unsafe object Create(CFG_SubTree* pTree)
		{
			Type ChosenType = null;
			ChosenType = CreateType(pTree);
			// A null type yields null rather than an exception; Activator.CreateInstance needs a
			// public parameterless constructor.
			return ChosenType == null ? null : Activator.CreateInstance(ChosenType);
		}
    }

	public class ObjectFactoryException : ApplicationException
	{
		public ObjectFactoryException(string message) : base(message)
		{
		}
	}
}
