/*
 * Checks EventManagerContext without a database. Its offline model must map exactly ten tables.
 * Each booking lookup or delete given Guid.Empty or null must throw ArgumentNullException naming
 * the right parameter.
 */
using System;
using System.Collections.Generic;
using SYNEMEX.JALNEBEX.EventManager.Dao;
using SYNEMEX.JALNEBEX.EventManager.Domain;
using Xunit;

namespace Backend.Net48.Tests.EventManager
{
    public class EventManagerContextTests
    {
        [Fact]
        public void ModelBuildsOfflineOverTheMigrationsTables()
        {
            // The names are compared exactly and in sorted order, including plural forms such as
            // BookingAdditionalInfoes.
            Assert.Equal(
                new[] { "BookingAdditionalInfoes", "EventBillings", "EventBookings", "EventCertificates", "EventFinancials", "EventInstances", "EventResources", "EventSessions", "EventWaitingLists", "SessionAttendances" },
                OfflineModel.Tables(new EventManagerContext()));
        }

        /// <summary>
        /// Each row pairs the expected ParamName with a call. For the Guid lookups, Guid.Empty
        /// stands for a missing id. The casts fix which DeleteEventBooking and DeleteEventBilling
        /// overload the null binds to.
        /// </summary>
        public static IEnumerable<object[]> BookingCallsWithoutAnId()
        {
            yield return new object[] { "id", (Action<EventManagerContext>)(c => c.GetIndividualBookingsByEventInstanceId(Guid.Empty)) };
            yield return new object[] { "id", (Action<EventManagerContext>)(c => c.GetGroupBookingsByEventInstanceId(Guid.Empty)) };
            // The status has no part in the check. Only the empty instance id should trigger the
            // throw.
            yield return new object[] { "id", (Action<EventManagerContext>)(c => c.GetEventBookingsByStatusByEventInstanceId(EventBooking.BookingStatus.Approved, Guid.Empty)) };
            yield return new object[] { "id", (Action<EventManagerContext>)(c => c.GetEventBookingsByGroupId(Guid.Empty)) };
            yield return new object[] { "linkedObjectId", (Action<EventManagerContext>)(c => c.GetEventBookingByLinkedObjectId(Guid.Empty)) };
            yield return new object[] { "creatorId", (Action<EventManagerContext>)(c => c.GetEventBookingsByCreator(Guid.Empty)) };
            yield return new object[] { "delegateId", (Action<EventManagerContext>)(c => c.GetEventBookingsForDelegate(Guid.Empty)) };
            yield return new object[] { "eventBooking", (Action<EventManagerContext>)(c => c.DeleteEventBooking((EventBooking)null)) };
            yield return new object[] { "eventBilling", (Action<EventManagerContext>)(c => c.DeleteEventBilling((EventBilling)null)) };
        }

        [Theory]
        [MemberData(nameof(BookingCallsWithoutAnId))]
        public void BookingCallsRefuseAMissingIdBeforeQuerying(string parameter, Action<EventManagerContext> call)
        {
            // Assert.Throws wants exactly ArgumentNullException, not a subclass. A new context is
            // made for each row.
            Assert.Equal(parameter, Assert.Throws<ArgumentNullException>(() => call(new EventManagerContext())).ParamName);
        }
    }
}
