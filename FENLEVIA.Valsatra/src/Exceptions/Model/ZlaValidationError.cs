/*
 * Immutable description of one validation problem. IsError defaults to true, so entries that are
 * not errors must pass false explicitly. ToString gives "[code] description" and leaves out
 * Localization and ReferencedIds; ValsaTraValidationException builds its message from it.
 */
namespace FENLEVIA.Valsatra.Exceptions.Model
{
    public class ZlaValidationError
    {
        public bool IsError { get; private set; }
        public string Code { get; private set; }
        public string Description { get; private set; }
        public string Localization { get; private set; }
        public string[] ReferencedIds { get; private set; }

        public ZlaValidationError(string code, string description, string localization, string[] referencedIds, bool isError = true)
        {
            Code = code;
            Description = description;
            Localization = localization;
            ReferencedIds = referencedIds;
            IsError = isError;
        }

        public override string ToString()
        {
            return "[" + Code + "] " + Description;
        }
    }
}
