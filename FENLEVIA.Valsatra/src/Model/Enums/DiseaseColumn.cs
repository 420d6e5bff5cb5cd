/*
 * Disease columns, by name or by statistical disease code.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum DiseaseColumn
    {
        DiseaseName,
        StatisticalDiseaseCode
    }
}
