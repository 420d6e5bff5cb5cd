/*
 * Wraps a params array of ZlaDto items, stored as passed.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZlaSetDto
    {
        public ZlaDto[] Zlas { get; private set; }

        public ZlaSetDto(params ZlaDto[] zlas)
        {
            Zlas = zlas;
        }
    }
}
