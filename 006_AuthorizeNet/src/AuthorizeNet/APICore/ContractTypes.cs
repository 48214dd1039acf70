/*
 * Contract types that ANetApiRequest and ANetApiResponse use only as field types.
 */
namespace AuthorizeNet.APICore
{
    public class merchantAuthenticationType
    {
    }

    public class messagesType
    {
    }
}
