/*
 * Checks that setting YValue and then Label on MainWindowViewModel.Value raises PropertyChanged
 * once for each, in that order.
 */
using System.Collections.Generic;
using WPFVisifireChartsTest;
using Xunit;

namespace WPFVisifireChartsTest.Tests
{
    public class MainWindowViewModelTests
    {
        [Fact]
        public void ValueRaisesPropertyChangedForYValueThenLabel()
        {
            var value = new MainWindowViewModel.Value();
            var raised = new List<string>();
            value.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            value.YValue = 42;
            value.Label = "2026/12/11";

            // Sequence equality fails on any extra, missing or reordered notification.
            Assert.Equal(new[] { "YValue", "Label" }, raised);
        }
    }
}
