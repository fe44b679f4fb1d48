/*
 * Checks that SmsSendigMode.Types holds exactly two combo items, with values 1 and 2 and their
 * expected texts, in that order.
 */
using System.Linq;
using Gardatra.Util;
using Lorlalia.Sms;
using Xunit;

namespace Gardatra.Conto.Tests
{
    public class SmsSendigModeTests
    {
        [Fact]
        public void TypesGivesBothGatewaysWithTheirValues()
        {
            var items = SmsSendigMode.Types.Cast<CustomComboBoxItem>().ToList();

            Assert.Equal(new[] { 1, 2 }, items.Select(i => i.Value));
            Assert.Equal(new[] { "Bip!Kampány", "T-Mobil" }, items.Select(i => i.Text));
        }
    }
}
