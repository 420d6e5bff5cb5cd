/*
 * Logging contract taking a configuration path and entries that pair a translated message with its
 * exception.
 */
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.ErrorHandling
{
    public interface ILog
    {
        void Configure(string path);

        void Log(string translated, Exception original);
    }
}
