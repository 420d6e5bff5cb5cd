using System.Collections.Generic;

namespace FENLEVIA.Common.Utils {
  /// <summary>
  /// The expression of a CompiledExpression, its data source and what it is compiled with.
  /// </summary>
  public class CompiledExpressionParams {

    public string Expression { get; set; }

    public string DataSourceName { get; set; }

    public bool DataSourceEnumerable { get; set; }

    public string DataSourceType { get; set; }

    public List<string> ReferencedAssemblies { get; } = new List<string>();

    public List<string> Usings { get; } = new List<string>();
  }
}
