/*
 * Holds one GraphQLNETClient in a readonly field, which can be assigned only during construction.
 */
using ShoppingCarts.GraphQL;

namespace ShoppingCarts
{
    public class GraphQLService
    {
        private readonly GraphQLNETClient _client;
    }
}
