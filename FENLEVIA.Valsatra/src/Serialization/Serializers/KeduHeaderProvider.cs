/*
 * Builds the program header for the envelope serializers; each call returns a new object with the
 * same fixed producer, symbol and version.
 */
namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class KeduHeaderProvider
    {
        internal t_naglowek_KED_ZLA Get()
        {
            return new t_naglowek_KED_ZLA
            {
                program = new t_program
                {
                    producent = "Example Software",
                    symbol = "valsaTra",
                    wersja = "0.1",
                },
            };
        }
    }
}
