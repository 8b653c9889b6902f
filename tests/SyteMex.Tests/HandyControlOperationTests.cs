/*
 * Checks that ChangeLanguage sets both the current and the default UI culture, then restores the
 * original values.
 */
using System.Globalization;
using Calrebex.Styles.Operation;
using Xunit;

namespace SyteMex.Tests
{
    public class HandyControlOperationTests
    {
        [Fact]
        public void ChangeLanguage_SetsCurrentAndDefaultUiCulture()
        {
            var current = CultureInfo.CurrentUICulture;
            var preset = CultureInfo.DefaultThreadCurrentUICulture;
            try
            {
                HandyControlOperation.ChangeLanguage("zh-cn");
                // CultureInfo normalizes the input zh-cn to the name zh-CN.
                Assert.Equal("zh-CN", CultureInfo.CurrentUICulture.Name);

                HandyControlOperation.ChangeLanguage("en");
                Assert.Equal("en", CultureInfo.CurrentUICulture.Name);
                Assert.Equal("en", CultureInfo.DefaultThreadCurrentUICulture.Name);
            }
            finally
            {
                // Restoring both values in finally keeps other tests from seeing the changed
                // culture, even when an assertion fails.
                CultureInfo.CurrentUICulture = current;
                CultureInfo.DefaultThreadCurrentUICulture = preset;
            }
        }
    }
}
