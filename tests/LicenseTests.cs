/*
 * Checks DORBENIX.License against codes that fail validation. Each code must be judged invalid and
 * map to the Trial edition, and that edition's limits are then read back from the same class.
 */
using DORBENIX;
using Xunit;

namespace LE.Tests
{
    using License = DORBENIX.License;

    // The licence rules of 001_DORBENIX: codes as a user types them never pass the check.
    public class LicenseTests
    {
        [Theory]
        [InlineData("12345")]
        [InlineData("ABCDEFGHIJKLMNOPQ")]
        [InlineData("0000000000000000")]
        public void CodesThatAreNotValidGiveTheTrialEditionAndItsLimits(string code)
        {
            Assert.False(License.IsValid(code));
            // The edition comes from the code itself, so a code that fails IsValid still gets an
            // edition here, and each of these codes gets Trial.
            License.Edition edition = License.GetEditionForCode(code);
            Assert.Equal(License.Edition.Trial, edition);
            Assert.Equal(50, License.GetMaximumNoOfCollectionItemsForEdition(edition));
            Assert.Equal(-1, License.GetMaximumNoOfMachinesForEdition(edition));
            Assert.True(License.CanAccessLoanManagementForEdition(edition));
        }
    }
}
