/*
 * Entry point that hands one DocService instance to the service control manager to run.
 */
using System.ServiceProcess;

namespace SpelDocService
{
    static class Program
    {
        public static void Main()
        {
            DocService svc = new DocService();
            ServiceBase.Run(svc);

        }
    }
}
