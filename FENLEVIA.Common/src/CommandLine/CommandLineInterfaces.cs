/*
 * Declares a parser state that collects parsing errors, an options contract with Validate,
 * internal parser state flags and the delegate used to handle parsing errors on help text.
 */
using System;
using System.Collections.Generic;

namespace FENLEVIA.Common.CommandLine
{
    public interface IParserState
    {
        IList<ParsingError> Errors { get; }
    }

    public interface IValidatableOptions
    {
        void Validate();
    }
}

namespace FENLEVIA.Common.CommandLine.Parsing
{
    /// <summary>
    /// Flags: Success, Failure and MoveOnNextElement are separate bits that can be combined with |,
    /// e.g. Success | MoveOnNextElement is 0x05; Undefined means no bit set.
    /// </summary>
    [Flags]
    internal enum PresentParserState : ushort
    {
        Undefined = 0x00,
        Success = 0x01,
        Failure = 0x02,
        MoveOnNextElement = 0x04
    }
}

namespace FENLEVIA.Common.CommandLine.Text
{
    public delegate void ParsingErrorsHandler(HelpText current);
}
