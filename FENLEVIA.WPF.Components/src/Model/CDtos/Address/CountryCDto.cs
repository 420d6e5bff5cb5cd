namespace FENLEVIA.WPF.Components.Model.CDtos.Address
{
  /// <summary>
  /// A country by its ISO code; only Poland is local.
  /// </summary>
  public struct CountryCDto
  {
    public string Code { get; }
    public string Name { get; }

    public bool IsLocal => Code == Poland.Code;

    public CountryCDto(string code, string name)
    {
      Code = code;
      Name = name;
    }

    public static CountryCDto Poland => new CountryCDto("PL", "Polska");

    public override string ToString() => Name;
  }
}
