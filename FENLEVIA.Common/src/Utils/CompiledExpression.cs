/*
 * Compiles a C# expression string into a Roslyn script once and evaluates it repeatedly against
 * different data objects. The constructor adds fixed references and imports to the supplied
 * parameter object and wraps the expression in a statement that casts the global Data into a typed
 * variable. If the script does not compile, the constructor throws with every compiler error
 * message. Eval passes each data object in through a GlobalData instance and returns the value of
 * the expression.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Utils {
  public class CompiledExpression {


    #region Constructors

    /// <summary>
    /// The references and imports are added to the caller's own parameter object, so using one
    /// parameter object for several expressions makes its lists grow each time.
    /// </summary>
    internal CompiledExpression(CompiledExpressionParams expressionParams) {

      ExpressionParams = expressionParams;

      // adding required assemblies
      ExpressionParams.ReferencedAssemblies.Add("Microsoft.CSharp.dll");
      ExpressionParams.ReferencedAssemblies.Add("mscorlib.dll");
      ExpressionParams.ReferencedAssemblies.Add("System.dll");
      ExpressionParams.ReferencedAssemblies.Add("System.Core.dll");
      ExpressionParams.ReferencedAssemblies.Add("System.Xml.dll");
      ExpressionParams.ReferencedAssemblies.Add("System.Xml.Linq.dll");
      ExpressionParams.ReferencedAssemblies.Add("MP.Common.dll");

      // adding reguired namespaces
      ExpressionParams.Usings.Add("MP.Common");
      ExpressionParams.Usings.Add("MP.Common.Utils");
      ExpressionParams.Usings.Add("System");
      ExpressionParams.Usings.Add("System.Collections");
      ExpressionParams.Usings.Add("System.Collections.Generic");
      ExpressionParams.Usings.Add("System.Linq");
      ExpressionParams.Usings.Add("System.Linq.Expressions");
      ExpressionParams.Usings.Add("System.Text.RegularExpressions");
      ExpressionParams.Usings.Add("System.Xml");
      ExpressionParams.Usings.Add("System.Xml.Linq");

      Expression = expressionParams.Expression;

      // The options are built only after the lists are filled, so the entries added above take
      // effect.
      ScriptOptions options = ScriptOptions.Default.WithImports (ExpressionParams.Usings).WithReferences (ExpressionParams.ReferencedAssemblies);

      // SourceCode is assigned inside the argument, so the property holds exactly the text that
      // gets compiled.
      _method = CSharpScript.Create<object>(
        SourceCode = TransformSourceCode(expressionParams.Expression, expressionParams.DataSourceName, expressionParams.DataSourceEnumerable, expressionParams.DataSourceType),
        options,
        globalsType: typeof(GlobalData)
      );

      // validate errors
      Diagnostic[] errors = _method.Compile().Where(error => error.Severity == DiagnosticSeverity.Error).ToArray();
      if (errors.Length != 0) throw new Exception(StringUtils.FormatArgs("Expression build exception:{0}{1}", Environment.NewLine, StringUtils.Join(errors.Select (error => error.GetMessage()), Environment.NewLine)));

      Expression = expressionParams.Expression;
    }

    #endregion


    #region Public members

    /// <summary>
    /// This is the script's globals type, whose public members the script can use by bare name.
    /// That is why the generated source can refer to Data directly.
    /// </summary>
    public class GlobalData {

      public GlobalData(object data) {
        Data = data;
      }

      public object Data { get; }
    }


    public CompiledExpressionParams ExpressionParams { get; private set; }

    public string Expression { get; private set; }

    public string SourceCode { get; private set; }

    #endregion


    #region Private members

    private Script<object> _method;


    /// <summary>
    /// Missing type becomes dynamic. For example, name "o", expression "o.Total &gt; 10" and no
    /// type give "dynamic o = (dynamic)Data; return (o.Total &gt; 10);". With the enumerable flag
    /// and type "Item", the declaration becomes "IEnumerable&lt;Item&gt; o =
    /// ((IEnumerable)Data).Cast&lt;Item&gt;();".
    /// </summary>
    private string TransformSourceCode(string expression, string dataSourceName, bool dataSourceEnumerable, string dataSourceType) {

      // check
      if (StringUtils.IsNullOrWhiteSpace(dataSourceType)) dataSourceType = "dynamic";

      string result =
        StringUtils.FormatArgs(@"{2} {0} = {3}; return ({1});",

          // {0} variable name
          dataSourceName,

          // {1} expression
          expression,

          // {2} source type
          !dataSourceEnumerable ? dataSourceType : StringUtils.FormatArgs(@"IEnumerable<{0}>", dataSourceType),

          // {3} source type assignment
          !dataSourceEnumerable ? StringUtils.FormatArgs(@"({0})Data", dataSourceType) : StringUtils.FormatArgs(@"((IEnumerable)Data).Cast<{0}>()", dataSourceType)
        );

      return result;
    }


    /// <summary>
    /// Blocks the calling thread on the script task. The catch-all exception filter stores script
    /// failures in the state instead of throwing them, and they are then rethrown wrapped as the
    /// inner exception.
    /// </summary>
    public object Eval(object dataSource) {

      // init globals
      GlobalData localData = new GlobalData(dataSource);

      // run expression
      ScriptState<object> result = _method.RunAsync(localData, exception => true).Result;

      // validate errors
      if (result.Exception != null) throw new Exception("CompiledExpression exception", result.Exception);

      return result.ReturnValue;
    }

    #endregion

  }
}
