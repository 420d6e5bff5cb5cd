namespace FENLEVIA.WPF.Components.Model.CDtos.Address
{
  /// <summary>
  /// A commune (gmina) with its TERYT code.
  /// </summary>
  public struct CommuneCDto
  {
    public string Name { get; }
    public TerytCDto Teryt { get; }

    public CommuneCDto(string name, TerytCDto teryt)
    {
      Name = name;
      Teryt = teryt;
    }

    public override string ToString() => Name;
  }

  /// <summary>
  /// A unit's code in the TERYT register.
  /// </summary>
  public struct TerytCDto
  {
    public string TerytCode { get; }

    public TerytCDto(string terytCode)
    {
      TerytCode = terytCode;
    }
  }
}
