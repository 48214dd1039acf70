/*
 * CustomerInfo: customer-related codes shared with the database; TransactionType holds the
 * TransactionTypeID codes of the Transactions table (Subscription is 210).
 */
namespace CustomControls.DataEntity
{
    public static class CustomerInfo
    {
        public enum TransactionType
        {
            Subscription = 210
        }
    }
}
