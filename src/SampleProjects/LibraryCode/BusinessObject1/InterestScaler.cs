/*
 * Returns triple the number from a new CommonLibrary1.Class1 instance.
 */
namespace BusinessObject1
{
    public class InterestScaler
    {
        public int DoSomethingBusinessPeopleCareAbout()
        {
            // A new instance is made on each call.
            return new CommonLibrary1.Class1().GetInterestingNumber()*3;
        }
    }
}
