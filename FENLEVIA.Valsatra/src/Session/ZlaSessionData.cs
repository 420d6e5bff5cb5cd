/*
 * Holds the login name, session id and physician details of one session, together with the UTC
 * time it was last used.
 */
using System;
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Valsatra.Session
{
    public class ZlaSessionData
    {
        public string Login { get; private set; }
        public string SessionId { get; private set; }
        public ZlaPhysicianDetailsDto Physician { get; private set; }
        public DateTime LastActive { get; private set; }

        protected ZlaSessionData()
        { }

        public ZlaSessionData(string login, string sessionId, ZlaPhysicianDetailsDto physician)
        {
            Login = login;
            SessionId = sessionId;
            Physician = physician;
            LastActive = DateTime.UtcNow;
        }

        /// <summary>
        /// Copies another session and stamps LastActive with the current UTC time; a null source
        /// gives null fields with a fresh timestamp.
        /// </summary>
        public ZlaSessionData(ZlaSessionData session)        
        {
            Login = session?.Login;
            SessionId = session?.SessionId;
            Physician = session?.Physician;
            LastActive = DateTime.UtcNow;
        }
    }
}
