/*
 * An ApplicationException that carries only a message text.
 */
using System;

namespace REPSTOR
{
    public class StorageException
        : System.ApplicationException
    {
        public StorageException(string message)
            : base(message)
        {
        }
    }
}
