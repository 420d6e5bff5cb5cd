/*
 * Contract saving a new user with password, certificate key, raw certificate bytes and subject
 * name.
 */
using System.Security.Cryptography.X509Certificates;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public interface IUserPersistor
    {
        void Save(string username, string pass, string certificateKey, byte[] certificateBytes, string subjectName);
    }
}
