/*
 * A sample library class whose only method returns the fixed number 14.
 */
namespace CommonLibrary1
{
    public class Class1
    {
        public int GetInterestingNumber()
        {
            return 14;
        }
    }
}
