/*
 * The shared view of the current customer: the same process-wide store as QuariRel.CustomerInfo
 * (its values, such as SeriesId, and its TransactionType codes), reached under the CommonShare
 * name.
 */
namespace CommonShare
{
    public abstract class CustomerInfo : QuariRel.CustomerInfo
    {
    }
}
