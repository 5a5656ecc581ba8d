/*
 * Stores the maximum and minimum counts given to its constructor, which ipw80l pairs with element
 * names.
 */
namespace nsoftware.core
{
	internal class ipw80ee{
        private int maxOccurs = 0;
        private int minOccurs = 0;

                internal ipw80ee(int maximum, int minimum)
                {
			maxOccurs = maximum;
			minOccurs = minimum;
		}
	}
}
