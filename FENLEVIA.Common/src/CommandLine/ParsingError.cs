namespace FENLEVIA.Common.CommandLine
{
    /// <summary>
    /// One error found while parsing the command line, listed in IParserState.Errors.
    /// </summary>
    public class ParsingError
    {
    }
}

namespace FENLEVIA.Common.CommandLine.Text
{
    /// <summary>
    /// The help text handed to ParsingErrorsHandler.
    /// </summary>
    public class HelpText
    {
    }
}
