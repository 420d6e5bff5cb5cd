/*
 * Carries the typed input text and gathers results from any number of AppendResult calls into one
 * flat sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.WPF.Common.Controls.Model.EventArgs
{
    public class DataRequestedEventArgs
    {
        List<IEnumerable> _results = new List<IEnumerable>();

        public string InputText { get; }
        /// <summary>
        /// Builds a new array on each read; appending [a, b] then [c] gives [a, b, c].
        /// </summary>
        public IEnumerable Results => _results.SelectMany(r => r.Cast<object>()).ToArray();

        internal DataRequestedEventArgs(string inputText)
        {
            InputText = inputText;
        }

        public void AppendResult(IEnumerable result)
        {
            _results.Add(result);
        }
    }
}
