/*
 * Stores one recipient's notification outcome, namely the send status and the NIP, PESEL and
 * passport values exactly as passed.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZusDocumentsCancellationNotificationResultEntry
    {
        public string SendStatus { get; private set; }
        public string Nip { get; private set; }
        public string Pesel { get; private set; }
        public string Passport { get; private set; }

        public ZusDocumentsCancellationNotificationResultEntry(string sendStatus, string nip, string pesel, string passport)
        {
            SendStatus = sendStatus;
            Nip = nip;
            Pesel = pesel;
            Passport = passport;
        }
    }
}
