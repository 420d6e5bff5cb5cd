namespace FENLEVIA.WPF.Components.Interfaces
{
  /// <summary>
  /// Marks a factory interface; each one gets a generated implementation when factories are bound.
  /// </summary>
  public interface IFactory
  {
  }
}
