/*
 * Describes a speech recognizer by its RecognizerType and whether it is available.
 */
using System;

namespace REPINFRA
{
    public interface IRecognizer
    {
		RecognizerType Type { get; }
        bool IsAvailable { get; }
    }
}
