/*
 * Hosts a WCF service over BasicHttpBinding at a fixed local address, exposes its metadata over
 * HTTP GET, and serves requests until a console line is read. In finally, a faulted host is
 * aborted and any other host closed.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace ServiceApplication
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost serviceHost = new ServiceHost(typeof(OperationService));
            ServiceEndpoint endpoint = serviceHost.AddServiceEndpoint(typeof(IOperationService), new BasicHttpBinding(), "http://localhost:8080/OperationService");
            ServiceMetadataBehavior serviceMetadataBehavior = new ServiceMetadataBehavior();
            serviceMetadataBehavior.HttpGetEnabled = true;
            serviceMetadataBehavior.HttpGetUrl = new Uri("http://localhost:8080/OperationService/mex");

            // Behaviors must be added before Open; the description cannot change once the host is
            // open.
            serviceHost.Description.Behaviors.Add(serviceMetadataBehavior);

            try
            {
                serviceHost.Open();
                Console.WriteLine("Service is gestart");
                // Blocks until Enter, keeping the host open.
                Console.ReadLine();

            }
            finally
            {
                // Close on a faulted host throws, so Abort ends it instead.
                if (serviceHost.State == CommunicationState.Faulted)
                {
                    serviceHost.Abort();
                }
                else
                {
                    serviceHost.Close();
                }
            }
        }
    }
    internal class OperationService : IOperationService
    {
        public String GetBegroeting(string naam)
        {
            // For example, "Ann" gives "Dag Ann".
            return string.Format("Dag {0}", naam);
        }
    }
    [ServiceContract]
    interface IOperationService
    {
        [OperationContract]
        string GetBegroeting(string naam);
    }
}
