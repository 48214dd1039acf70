/*
 * The Amazon client that frmSettingsAmazon holds as a field; nothing calls a member of it.
 */
namespace ShoppingCarts
{
    public class classAmazonMethods
    {
    }
}
