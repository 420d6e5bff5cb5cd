/*
 * Contract for listing the users, as strings, that currently hold an active token.
 */
using System.Collections.Generic;

namespace FENLEVIA.Common.Security
{
    public interface IActiveTokensProvider
    {
        IEnumerable<string> GetUsersWithActiveTokens();
    }
}
