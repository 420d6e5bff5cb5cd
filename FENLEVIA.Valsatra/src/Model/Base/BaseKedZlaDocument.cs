namespace FENLEVIA.Valsatra.Model.Base
{
    /// <summary>
    /// Base for documents whose Id is set after construction.
    /// </summary>
    public abstract class BaseKedZlaDocument
    {
        public string Id { get; private set; } 

        /// <summary>
        /// Jeśli KEDy w ZLA i KEDy niezawierające ZLA (np. 210, UZ, AZ 309), identyfikośam jest wartość dostarczona w RozwiązanieZUS->IdentyfikatorUE
        ///iginal i Copy ZLA -> wartość elementu RozwiązanieZUS->IdentyfikatorUE (oryginalne DSKEdu) + wartość elementu RozwiązanieZUS->PotwierdzenieZUS->PotwierdzenieReferencja
        /// </summary>
        public void AttachId(string id)
        {
            // Overwrites any earlier Id. A null argument is accepted.
            this.Id = id;
        }
    }
}
