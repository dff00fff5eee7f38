/*
 * Lets a WCF client endpoint carry a key pair into its message handling. When the endpoint's
 * client runtime is built, ApplyClientBehavior adds an AmazonSigningMessageInspector made from the
 * two stored keys, so every message the client sends or receives passes through it. The
 * service-side, validation and binding hooks of IEndpointBehavior do nothing.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace LE
{
    public class AmazonSigningEndpointBehavior : IEndpointBehavior
    {
        private string accessKeyId = "";
        private string secretKey = "";

        public AmazonSigningEndpointBehavior(string accessKeyId, string secretKey)
        {
            this.accessKeyId = accessKeyId;
            this.secretKey = secretKey;
        }

        public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new AmazonSigningMessageInspector(accessKeyId, secretKey));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint serviceEndpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint serviceEndpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }
    }
}
