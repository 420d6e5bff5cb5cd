/*
 * Removes italic and bold tags and turns break tags into the platform newline. Null, empty and
 * whitespace-only input is returned unchanged.
 */
using System;

namespace FENLEVIA.ApiClients.Acl.Internals
{
  public static class HtmlTagsEscaper
  {
    public static string Escape(string input)
    {
      if (String.IsNullOrWhiteSpace(input))
        return input;
      
      // Matching is exact and case-sensitive, so <B> or <br /> pass through unchanged.
      foreach (string tag in _tagsToRemove)
        input = input.Replace(tag, string.Empty);
      
      foreach (string tag in _newLineTags)
        input = input.Replace(tag, Environment.NewLine);
      
      return input;
    }

    private static readonly string[] _tagsToRemove = new[] {"<i>", "</i>", "<b>", "</b>"};
    private static readonly string[] _newLineTags = new [] { "<br>", "<br/>" };
  }
}
