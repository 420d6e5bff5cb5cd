/*
 * Holds a specialization code, name and degree, read null-safely from a generated
 * docTypeRef_kmdk_PosiadanaSpecjalizacja or given directly.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPhysicianSpecializationDto
    {
        public string Code { get; private set; }
        public string Name { get; private set; }
        public string Degree { get; private set; }

        public ZlaPhysicianSpecializationDto(docTypeRef_kmdk_PosiadanaSpecjalizacja entity)
            : this(entity?.KodSpecjalizacji, entity?.NazwaSpecjalizacji, entity?.StopienSpecjalizacji)
        {
        }

        public ZlaPhysicianSpecializationDto(string code, string name, string degree)
        {
            Code = code;
            Name = name;
            Degree = degree;
        }

        /// <summary>
        /// Example: name A, degree B and code 01 give "A - B (01)". Null parts are written as empty
        /// text.
        /// </summary>
        public override string ToString()
        {
            return $"{Name} - {Degree} ({Code})";
        }

    }
}
