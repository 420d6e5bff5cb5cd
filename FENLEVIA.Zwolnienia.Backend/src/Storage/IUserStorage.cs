using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    public interface IUserStorage
    {
        /// <summary>
        /// True while no user has been created.
        /// </summary>
        bool IsEmpty();

        /// <summary>
        /// Null for an unknown user.
        /// </summary>
        User Get(string username);

        /// <summary>
        /// Replaces a user stored under the same name.
        /// </summary>
        void Save(User user);
    }
}
