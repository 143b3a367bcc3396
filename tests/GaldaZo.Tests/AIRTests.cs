/*
 * Checks that AIR at 1E7 and 300 gives Value[12] equal to Value[10]/Value[11] to ten decimals.
 */
using Xunit;

namespace GaldaZo.Tests
{
	public class AIRTests
	{
		[Fact]
		public void AdiabaticIndexIsCpOverCvAtHighPressure()
		{
			AIR air = new AIR(1E7, 300);

			Assert.Equal(air.Value[10] / air.Value[11], air.Value[12], 10);
		}
	}
}
