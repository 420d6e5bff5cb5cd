/*
 * Holds a certificate's series and number; ToString joins them with one space, so "AA" and
 * "512344" give "AA 512344", and a null part leaves only the space.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZlaIdDto
    {
        public string Serie { get; private set; }
        public string Number { get; private set; }

        public ZlaIdDto(string serie, string number)
        {
            Serie = serie;
            Number = number;
        }

        public override string ToString()
        {
            return $"{Serie} {Number}";
        }
    }
}
