/*
 * The "emv" part of a TriPOSResponseClass reply; nothing reads its members.
 */
namespace IntegratedPayment
{
    public class Emv
    {
    }
}
