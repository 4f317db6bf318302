/*
 * Checks that setting Data.Date raises PropertyChanged naming Date and that the property then
 * returns the assigned value.
 */
using System;
using Xunit;

namespace WPF.DataTemplate.Tests
{
    public class DataTests
    {
        [Fact]
        public void SettingDateRaisesPropertyChangedForDate()
        {
            Data data = new Data();
            // Stays null if no event fires, so the first assertion also catches a missing
            // notification.
            string changed = null;
            data.PropertyChanged += (sender, e) => changed = e.PropertyName;
            data.Date = new DateTime(2026, 12, 13);
            Assert.Equal("Date", changed);
            Assert.Equal(new DateTime(2026, 12, 13), data.Date);
        }
    }
}
