using System.Threading;
using Common;

namespace InternalService
{
    /// <summary>
    /// The internal service that TSHost runs with -is. It holds the internal-service mutex, by which
    /// HyperServer's ModulesManagement knows it is running, for the life of the process.
    /// </summary>
    public class InternalService
    {
        private static InternalService instance;

        private readonly Mutex mutex;

        private InternalService()
        {
            this.mutex = new Mutex(false, ServerProfile.InternalServiceMutexName);
        }

        public static InternalService GetInstance()
        {
            if (instance == null)
            {
                instance = new InternalService();
            }
            return instance;
        }
    }
}
