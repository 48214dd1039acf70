/*
 * Defines MarketType with one member, RETAIL, fixed at value 2.
 */
namespace AuthorizeNet
{
    public enum MarketType
    {
        RETAIL = 2
    }
}
