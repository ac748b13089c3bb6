/*
 * Sets RandomData's static start, window and seeded Random, then checks fifty drawn dates. These
 * statics keep their values for any later code that uses RandomData.
 */
using System;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Utility;
using Xunit;

namespace Backend.Net48.Tests.ItemBank
{
    public class RandomDataTests
    {
        [Fact]
        public void RandomDateStaysWithinTheConfiguredWindow()
        {
            RandomData.StartDate = new DateTime(2020, 1, 1);
            RandomData.MaxMinutes = 60;
            RandomData.Random = new Random(1);
            for (int i = 0; i < 50; i++)
            {
                var date = RandomData.RandomDate();
                // With MaxMinutes 60 the test allows offsets of 0 to 59 minutes from StartDate,
                // both ends included.
                Assert.InRange(date, RandomData.StartDate, RandomData.StartDate.AddMinutes(59));
            }
        }
    }
}
