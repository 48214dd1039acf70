/*
 * Locals: what belongs to this till (computer): its till number, from the settings file.
 */
namespace CustomControls
{
    public static class Locals
    {
        public static int TillNumber => HelperMethods.ConvertToInt(HelperMethods.getLocalSettings("TillNumber"));
    }
}
