/*
 * Shared counters for worker and task-worker counts, both starting at zero.
 */
namespace ServerCore
{
    public static class ServerPerf
    {
        public static int WorkerCount = 0;
        public static int TaskWorkerCount = 0;
    }
}
