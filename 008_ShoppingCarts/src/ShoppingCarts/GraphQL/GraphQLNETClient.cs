/*
 * Keeps an API key and a base address as private strings that the class can reassign.
 */
using System.Net.Http;

namespace ShoppingCarts.GraphQL
{
    public class GraphQLNETClient
    {
        private string _apiKey;
        private string _baseUri;
    }
}
