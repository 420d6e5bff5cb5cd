/*
 * Extension methods that read facts about a loaded assembly: the title from its
 * AssemblyTitleAttribute, the icon associated with its file on disk, and the folder that holds
 * that file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;


namespace FENLEVIA.Common.Utils {

  public static class AssemblyReflectionUtils {
    public static string Title(this Assembly assembly) {
      var attributes = assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
      // With no title attribute applied, SingleOrDefault gives null and the null-conditional below
      // passes that on, so Title returns null.
      AssemblyTitleAttribute titleAttribute = attributes.SingleOrDefault() as AssemblyTitleAttribute;

      string result = titleAttribute?.Title;
      return result;
    }

    public static Icon Icon(this Assembly assembly) {
      Icon result = System.Drawing.Icon.ExtractAssociatedIcon(assembly.Location);
      return result;
    }

    public static string Directory(this Assembly assembly) {
      string result = Path.GetDirectoryName(assembly.Location);
      return result;
    }
  }
}
