/*
 * An ApplicationException subclass that carries only a message string.
 */
using System;

namespace Infra
{
    public class TempFileManagerException : System.ApplicationException
    {
        public TempFileManagerException(string message)
            : base(message)
        {
        }
    }
}
