/*
 * Describes one listed entry by its short name, full name and content type, all set by the
 * constructor and changeable only inside the assembly.
 */
using System;

namespace FENLEVIA.Common.Utils
{
  public class ListContentItem
  {
    #region Constructors

    public ListContentItem(string name, string fullName, ListContentType type)
    {
      this.Name = name;
      this.FullName = fullName;
      this.Type = type;
    }

    #endregion

    #region Properties

    public string Name { get; internal set; }

    public string FullName { get; internal set; }

    public ListContentType Type { get; internal set; }

    #endregion
  }
}
