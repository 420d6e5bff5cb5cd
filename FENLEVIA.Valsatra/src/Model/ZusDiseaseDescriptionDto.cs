/*
 * Holds a name and description pair whose values are set once by the constructor and only read
 * afterwards.
 */
namespace FENLEVIA.Valsatra.Model {
    public class ZusDiseaseDescriptionDto {
        public string Name { get; private set; }
        public string Description { get; private set; }

        public ZusDiseaseDescriptionDto(string name, string description) {
            Name = name;
            Description = description;
        }
    }
}
