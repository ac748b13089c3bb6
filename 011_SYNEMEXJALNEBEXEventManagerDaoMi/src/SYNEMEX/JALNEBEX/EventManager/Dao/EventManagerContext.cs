using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using SYNEMEX.JALNEBEX.EventManager.Domain;

namespace SYNEMEX.JALNEBEX.EventManager.Dao
{
    public class EventManagerContext : DbContext
    {
        /// <summary>
        /// The connection string is taken from the configuration entry named EventManagerDatabase.
        /// </summary>
        public EventManagerContext() : base("name=EventManagerDatabase")
        {
        }

        #region Event Instance

        public DbSet<EventInstance> EventInstance { get; set; }

        /// <param name="id">Id of the type to get.</param>
        /// <returns>Returns the requested event instance, or null if the event instance does not exist.</returns>
        public EventInstance GetEventInstanceById(Guid id)
        {
            EventInstance entity = EventInstance.Find(id);
            return entity;
        }

        public IQueryable<EventInstance> GetAllEventInstancesByStatus(EventInstance.EventInstanceStatus eventStatus)
        {
            // Disabled events are left out; the query runs only when enumerated.
            IQueryable<EventInstance> eventQuery = from ev in EventInstance
                where (ev.EventStatus == eventStatus && ev.Enabled)
                select ev;
            return eventQuery;
        }

        /// <summary>
        /// Returns all the events from an organisation
        /// </summary>
        /// <param name="organisation"> The Id of the organisation</param>
        /// <returns></returns>
        public IQueryable<EventInstance> GetAllEventInstancesByOrganisation(Guid organisation)
        {
            IQueryable<EventInstance> entity = from ev in EventInstance
                where (ev.Organisation == organisation && ev.Enabled)
                    select ev;
            return entity;
        }

        /// <param name="eventInstance">The event instance to be saved.</param>
        /// <returns>Returns the saved event instance.</returns>
        public EventInstance SaveEventInstance(EventInstance eventInstance)
        {
            // Add returns the same instance now tracked as Added; SaveChanges writes it
            // immediately.
            EventInstance entity = EventInstance.Add(eventInstance);
            SaveChanges();
            return entity;
        }
        /// <summary>
        /// Delete the specified EventInstance
        /// </summary>
        /// <param name="eventInstance">The EventInstance to be deleted.</param>
        public void DeleteEventInstance(EventInstance eventInstance)
        {
            if (eventInstance == null)
            {
                return;
            }

            // Each dependent set is copied with ToList before deleting, because every Delete call
            // runs SaveChanges and the live query cannot be enumerated while entities are removed
            // from it.
            List<EventResource> eventResources = GetAllEventResourceByEventInstance(eventInstance.Id).ToList();
            foreach (EventResource resource in eventResources)
            {
                DeleteEventResource(resource);
            }

            List<EventCertificate> eventCertificates = GetAllEventCertificateByEventInstance(eventInstance.Id).ToList();
            foreach (EventCertificate certificate in eventCertificates)
            {
                DeleteEventCertificate(certificate);
            }

            List<EventFinancial> eventFinancials = GetAllEventFinancialByEventInstance(eventInstance.Id).ToList();
            foreach (EventFinancial financial in eventFinancials)
            {
                DeleteEventFinancial(financial);
            }

            // Deleting a session also removes its own resources and attendances, so those are gone
            // before the session row itself.
            List<EventSession> eventSessions = GetAllREventSessionByEvent(eventInstance.Id).ToList();
            foreach (EventSession session in eventSessions)
            {
                DeleteEventSession(session);
            }

            // Only this event's billings, bookings and waiting-list entries are removed; its
            // session attendances went with its sessions above.
            EventBillings.RemoveRange(EventBillings.Where(billing => billing.EventBooking.EventInstanceId == eventInstance.Id));
            EventBookings.RemoveRange(EventBookings.Where(booking => booking.EventInstanceId == eventInstance.Id));
            EventWaitingList.RemoveRange(EventWaitingList.Where(waiting => waiting.LinkedObjectId == eventInstance.Id));
            // Dependent resources, certificates, financials and sessions are deleted first so that
            // no row still points at this event when it is removed.
            EventInstance.Remove(eventInstance);
            SaveChanges();
        }

        /// <summary>
        /// Returns all the EventInstances
        /// </summary>
        /// <returns>All the EventInstances, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<EventInstance> GetAllEventInstances()
        {
            // Only enabled events are returned, so DeleteAllEventInstances skips disabled ones.
            return EventInstance.Where(a => a.Enabled);
        }
        /// <summary>
        /// Delete all EventInstances.
        /// </summary>
        public void DeleteAllEventInstances()
        {
            IQueryable<EventInstance> all = GetAllEventInstances();
            // ToList copies the events first, because each DeleteEventInstance call saves and
            // changes the set being read.
            foreach (EventInstance eventInstance in all.ToList())
            {
                DeleteEventInstance(eventInstance);
            }
        }

        /// <param name="eventInstance"> the eventInstance we want to update.</param>
        /// <returns>Returns the updated EventInstance.</returns>
        public object UpdateEventInstance(EventInstance eventInstance)
        {
            // Find returns null for an unknown id, and the next line then throws a
            // NullReferenceException; the same holds for the other Update methods.
            EventInstance instance = EventInstance.Find(eventInstance.Id);
            instance.Access = eventInstance.Access;
            instance.AssociatedCourse = eventInstance.AssociatedCourse;
            instance.NsareAccredited = eventInstance.NsareAccredited;
            instance.Category = eventInstance.Category;
            instance.Certificate = eventInstance.Certificate;
            instance.CompletionRecord = eventInstance.CompletionRecord;
            instance.Description = eventInstance.Description;
            instance.EventStatus = eventInstance.EventStatus;
            instance.EventType = eventInstance.EventType;
            instance.GroupBookings = eventInstance.GroupBookings;
            instance.JoiningInstructions = eventInstance.JoiningInstructions;
            instance.MaxCapacity = eventInstance.MaxCapacity;
            instance.MinCapacity = eventInstance.MinCapacity;
            instance.Name = eventInstance.Name;
            instance.Notes = eventInstance.Notes;
            instance.PassMandatory = eventInstance.PassMandatory;
            instance.Requirements = eventInstance.Requirements;
            instance.Organisation = eventInstance.Organisation;
            instance.Enabled = eventInstance.Enabled;
            instance.TrainingProvider = eventInstance.TrainingProvider;
            instance.TrainingProviderName = eventInstance.TrainingProviderName;
            instance.Venue = eventInstance.Venue;
            instance.TrainingRecordsSent = eventInstance.TrainingRecordsSent;
            // CreatedBy is copied from the caller while CreatedOn is reset to the current local
            // time on every update.
            instance.CreatedBy = eventInstance.CreatedBy;
            instance.CreatedOn = DateTime.Now;

            SaveChanges();

            return instance;
        }
        #endregion

        #region Event Session
        public DbSet<EventSession> EventSession { get; set; }

        /// <param name="id">Id of the type to get.</param>
        /// <returns>Returns the requested event session, or null if the event session does not exist.</returns>
        public EventSession GetEventSessionById(Guid id)
        {
            EventSession entity = EventSession.Find(id);
            return entity;
        }
        /// <summary>
        /// Returns all the event sessions from an specific Event.
        /// </summary>
        /// <param name="eventInstance">The event is that we are getting. </param>
        /// <returns></returns>
        public IQueryable<EventSession> GetAllREventSessionByEvent(Guid eventInstance)
        {
            IQueryable<EventSession> query = from eventSession in EventSession
                where eventSession.EventInstanceId == eventInstance
                    select eventSession;
            return query;
        }
        /// <param name="eventSession">The event session to be saved.</param>
        /// <returns>Returns the saved event session.</returns>
        public EventSession SaveEventSession(EventSession eventSession)
        {
            EventSession entity = EventSession.Add(eventSession);
            SaveChanges();
            return entity;
        }
        /// <summary>
        /// Deletes eventSession
        /// </summary>
        /// <param name="eventSession">The eventSession to be deleted.</param>
        public void DeleteEventSession(EventSession eventSession)
        {
            if (eventSession == null)
            {
                return;
            }

            List<EventResource> eventResources = GetAllEventResourceByEventSession(eventSession.Id).ToList();
            foreach (EventResource resource in eventResources)
            {
                DeleteEventResource(resource);
            }

            List<SessionAttendance> eventAttendances = GetAllSessionAttendancesBySessionId(eventSession.Id).ToList();
            foreach (SessionAttendance attendance in eventAttendances)
            {
                DeleteSessionAttendance(attendance);
            }
            EventSession.Remove(eventSession);
            SaveChanges();
        }

        /// <summary>
        /// Returns all the EventSessions
        /// </summary>
        /// <returns>All the EventSessions, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<EventSession> GetAllEventSessions()
        {
            return EventSession.AsQueryable();
        }
        /// <summary>
        /// Delete all EventSessions.
        /// </summary>
        public void DeleteAllEventSessions()
        {
            IQueryable<EventSession> all = GetAllEventSessions();
            foreach (EventSession eventSession in all.ToList())
            {
                DeleteEventSession(eventSession);
            }
        }
        /// <param name="eventSession"> the eventSession we want to update.</param>
        /// <returns>Returns the updated EventSession.</returns>
        public object UpdateEventSession(EventSession eventSession)
        {
            EventSession session = EventSession.Find(eventSession.Id);

            session.EventInstanceId = eventSession.EventInstanceId;
            session.CreatedBy = eventSession.CreatedBy;
            session.CreatedOn = eventSession.CreatedOn;
            session.EndDateTime = eventSession.EndDateTime;
            session.StartDateTime = eventSession.StartDateTime;

            SaveChanges();

            return session;
        }
        #endregion

        #region Event Certificate
        public DbSet<EventCertificate> EventCertificate { get; set; }

        /// <param name="id">Id of the type to get.</param>
        /// <returns>Returns the requested EventCertificate, or null if the EventCertificate does not exist.</returns>
        public EventCertificate GetEventCertificateById(Guid id)
        {
            EventCertificate entity = EventCertificate.Find(id);
            return entity;
        }
        /// <summary>
        /// Returns all the event certificates from an specific Event.
        /// </summary>
        /// <param name="eventInstance">The event is that we are getting. </param>
        /// <returns></returns>
        public IQueryable<EventCertificate> GetAllEventCertificateByEventInstance(Guid eventInstance)
        {
            IQueryable<EventCertificate> query = from eventCertificate in EventCertificate
                where eventCertificate.EventInstanceId == eventInstance
                    select eventCertificate;
            return query;
        }
        /// <param name="eventCertificate">The certificate to be saved.</param>
        /// <returns>Returns the saved certificate.</returns>
        public EventCertificate SaveEventCertificate(EventCertificate eventCertificate)
        {
            EventCertificate entity = EventCertificate.Add(eventCertificate);
            SaveChanges();
            return entity;
        }
        /// <summary>
        /// Deletes the certificate
        /// </summary>
        /// <param name="eventCertificate">The certificate to be deleted.</param>
        public void DeleteEventCertificate(EventCertificate eventCertificate)
        {
            if (eventCertificate == null)
            {
                return;
            }
            EventCertificate.Remove(eventCertificate);
            SaveChanges();
        }

        /// <summary>
        /// Deletes all the certificates of a eventInstance
        /// </summary>
        /// <param name="eventInstance">The event whose certificates are deleted</param>
        public void DeleteEventCertificateByEventInstance(Guid eventInstance)
        {
            IQueryable<EventCertificate> all = GetAllEventCertificateByEventInstance(eventInstance);
            foreach (EventCertificate eventCertificate in all.ToList())
            {
                DeleteEventCertificate(eventCertificate);
            }
        }

        /// <summary>
        /// Returns all the EventCertificate
        /// </summary>
        /// <returns>All the EventCertificate, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<EventCertificate> GetAllEventCertificates()
        {
            return EventCertificate.AsQueryable();
        }
        /// <summary>
        /// Delete all EventCertificate.
        /// </summary>
        public void DeleteAllEventCertificates()
        {
            IQueryable<EventCertificate> all = GetAllEventCertificates();
            foreach (EventCertificate eventCertificate in all.ToList())
            {
                DeleteEventCertificate(eventCertificate);
            }
        }
        /// <param name="eventCertificate"> the eventCertificate we want to update.</param>
        /// <returns>Returns the updated eventCertificate.</returns>
        public object UpdateEventCertificate(EventCertificate eventCertificate)
        {
            EventCertificate certificate = EventCertificate.Find(eventCertificate.Id);

            certificate.CreatedBy = eventCertificate.CreatedBy;
            certificate.CreatedOn = eventCertificate.CreatedOn;
            certificate.EventInstanceId = eventCertificate.EventInstanceId;
            certificate.FooterImage = eventCertificate.FooterImage;
            certificate.HeaderImage = eventCertificate.HeaderImage;
            certificate.Text = eventCertificate.Text;

            SaveChanges();

            return certificate;
        }
        #endregion

        #region Event Financial
        public DbSet<EventFinancial> EventFinancial { get; set; }

        /// <param name="id">Id of the type to get.</param>
        /// <returns>Returns the requested EventFinancial, or null if the EventFinancial does not exist.</returns>
        public EventFinancial GetEventFinancialById(Guid id)
        {
            EventFinancial entity = EventFinancial.Find(id);
            return entity;
        }
        /// <summary>
        /// Returns all the event financials for a certaing event
        /// </summary>
        /// <param name="eventInstance">The eventInstance to get the financials.</param>
        /// <returns></returns>
        public IQueryable<EventFinancial> GetAllEventFinancialByEventInstance(Guid eventInstance)
        {
            IQueryable<EventFinancial> query = from eventFinancial in EventFinancial
                where eventFinancial.EventInstanceId == eventInstance
                    select eventFinancial;
            return query;
        }

        /// <param name="eventFinancial">The financial to be saved.</param>
        /// <returns>Returns the saved eventFinancial.</returns>
        public EventFinancial SaveEventFinancial(EventFinancial eventFinancial)
        {
            EventFinancial entity = EventFinancial.Add(eventFinancial);
            SaveChanges();
            return entity;
        }
        /// <summary>
        /// Deletes the financial
        /// </summary>
        /// <param name="eventFinancial">The financial to be deleted.</param>
        public void DeleteEventFinancial(EventFinancial eventFinancial)
        {
            if (eventFinancial == null)
            {
                return;
            }
            EventFinancial.Remove(eventFinancial);
            SaveChanges();
        }

        /// <summary>
        /// Returns all the EventFinancials
        /// </summary>
        /// <returns>All the EventFinancial, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<EventFinancial> GetAllEventFinancials()
        {
            return EventFinancial.AsQueryable();
        }
        /// <summary>
        /// Delete all EventFinancials.
        /// </summary>
        public void DeleteAllEventFinancials()
        {
            IQueryable<EventFinancial> all = GetAllEventFinancials();
            foreach (EventFinancial financial in all.ToList())
            {
                DeleteEventFinancial(financial);
            }
        }
        /// <param name="eventFinancial"> the eventFinancial we want to update.</param>
        /// <returns>Returns the updated eventFinancial.</returns>
        public object UpdateEventFinancial(EventFinancial eventFinancial)
        {
            EventFinancial financial = EventFinancial.Find(eventFinancial.Id);

            financial.EventInstanceId = eventFinancial.EventInstanceId;
            financial.Cost = eventFinancial.Cost;
            financial.CreatedBy = eventFinancial.CreatedBy;
            financial.CreatedOn = eventFinancial.CreatedOn;
            financial.PaymentNotes = eventFinancial.PaymentNotes;
            financial.VAT = eventFinancial.VAT;
            financial.OngoingCost = eventFinancial.OngoingCost;

            SaveChanges();

            return financial;
        }
        #endregion

        #region Session Attendance

        public DbSet<SessionAttendance> SessionAttendance { get; set; }

        /// <param name="id">Id of the type to get.</param>
        /// <returns>Returns the requested session attendance, or null if the session attendance does not exist.</returns>
        public SessionAttendance GetSessionAttendanceById(Guid id)
        {
            return SessionAttendance.Find(id);
        }

        /// <summary>
        /// Find all attendances for a certain EventSession
        /// </summary>
        public IQueryable<SessionAttendance> GetAllSessionAttendancesBySessionId(Guid sessionId)
        {
            return from a in SessionAttendance where a.EventSessionId == sessionId select a;
        }

        /// <summary>
        /// Find all attendances for a certain EventSessions of an specific event
        /// </summary>
        public IQueryable<SessionAttendance> GetAllSessionAttendancesByEventInstandIdAndUserId(Guid eventInstanceId, Guid userId)
        {
            return from a in SessionAttendance
                   where a.EventSession.EventInstanceId == eventInstanceId && a.Attendee == userId
                   select a;
        }

        /// <param name="session">The SessionAttendance to be saved.</param>
        /// <returns>Returns the saved session attendance.</returns>
        public SessionAttendance SaveSessionAttendance(SessionAttendance session)
        {
            SessionAttendance entity = SessionAttendance.Add(session);
            SaveChanges();
            return entity;
        }

        /// <param name="session">The SessionAttendance to be deleted.</param>
        public void DeleteSessionAttendance(SessionAttendance session)
        {
            if (session == null)
            {
                return;
            }
            SessionAttendance.Remove(session);
            SaveChanges();
        }

        /// <summary>
        /// Returns all the SessionAttendance
        /// </summary>
        /// <returns>All the SessionAttendance, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<SessionAttendance> GetAllSessionAttendances()
        {
            return SessionAttendance.AsQueryable();
        }
        /// <summary>
        /// Delete all SessionAttendances.
        /// </summary>
        public void DeleteAllSessionAttendances()
        {
            IQueryable<SessionAttendance> all = GetAllSessionAttendances();
            foreach (SessionAttendance sessionAttendance in all.ToList())
            {
                DeleteSessionAttendance(sessionAttendance);
            }
        }
        /// <param name="sessionAttendance"> the session attendance we want to update.</param>
        /// <returns>Returns the updated session attendance.</returns>
        public object UpdateSessionAttendance(SessionAttendance sessionAttendance)
        {
            SessionAttendance session = SessionAttendance.Find(sessionAttendance.Id);
            session.CreatedBy = sessionAttendance.CreatedBy;
            session.Attendee = sessionAttendance.Attendee;
            session.EventSessionId = sessionAttendance.EventSessionId;
            session.Notes = sessionAttendance.Notes;
            session.Status = sessionAttendance.Status;
            // CreatedOn is reset to local time on every update, so it holds the time of the last
            // change rather than creation.
            session.CreatedOn = DateTime.Now;
            SaveChanges();
            return session;
        }

        /// <summary>
        /// Returns all attendance which passed.
        /// </summary>
        /// <returns>IEnumerable containing all SessionAttendance which passed.</returns>
        public IQueryable<SessionAttendance> GetAllPassedSessionAttendance()
        {
            // HasValue is checked so that rows with no recorded result are left out.
            return GetAllSessionAttendances().Where(attendance => attendance.Passed.HasValue && attendance.Passed.Value);
        }

        /// <summary>
        /// Returns all attendance which has not passed.
        /// </summary>
        /// <returns>IEnumerable containing all SessionAttendance which has not passed.</returns>
        public IQueryable<SessionAttendance> GetAllNotPassedSessionAttendance()
        {
            // Comparing the text of the nullable Passed value against "False" selects only rows
            // where Passed is false; rows where Passed is null match neither this query nor the
            // passed query.
            return GetAllSessionAttendances().Where(attendance => attendance.Passed.ToString().Equals(false.ToString()));
        }
        #endregion

        #region EventWaitingList

        public DbSet<EventWaitingList> EventWaitingList { get; set; }

        /// <param name="id">Id of the EventWaitingList to get.</param>
        /// <returns>Returns the requested EventWaitingList, or null if the EventWaitingList does not exist.</returns>
        public EventWaitingList GetEventWaitingListById(Guid id)
        {
            EventWaitingList entity = EventWaitingList.Find(id);
            return entity;
        }

        public IQueryable<EventWaitingList> GetAllEventWaitingListByEventInstance(Guid eventInstance)
        {
            IQueryable<EventWaitingList> query = from eventWaitingList in EventWaitingList
                                                 where (eventWaitingList.LinkedObjectId == eventInstance && eventWaitingList.Active)
                                                 select eventWaitingList;
            return query;
        }

        public IQueryable<EventWaitingList> GetAllEventWaitingListByEventInstanceAndUserId(Guid eventInstance, Guid userId)
        {
            IQueryable<EventWaitingList> query = from eventWaitingList in EventWaitingList
                                                 where (eventWaitingList.LinkedObjectId == eventInstance && eventWaitingList.UserId == userId && eventWaitingList.Active)
                                                 select eventWaitingList;
            return query;
        }

        public IQueryable<EventWaitingList> GetAllEventWaitingListByUserId(Guid userId)
        {
            IQueryable<EventWaitingList> query = from eventWaitingList in EventWaitingList
                                                 where (eventWaitingList.UserId == userId && eventWaitingList.Active)
                                                 select eventWaitingList;
            return query;
        }

        /// <param name="eventWaitingList">The EventWaitingList to be saved.</param>
        /// <returns>Returns the saved EventWaitingList.</returns>
        public EventWaitingList SaveEventWaitingList(EventWaitingList eventWaitingList)
        {
            EventWaitingList entity = EventWaitingList.Add(eventWaitingList);
            SaveChanges();
            return entity;
        }
        /// <summary>
        /// Deletes the waiting list entry
        /// </summary>
        /// <param name="eventWaitingList">The EventWaitingList to be deleted.</param>
        public void DeleteEventWaitingList(EventWaitingList eventWaitingList)
        {
            if (eventWaitingList == null)
            {
                return;
            }
            EventWaitingList.Remove(eventWaitingList);
            SaveChanges();
        }

        /// <summary>
        /// Returns all the EventWaitingList
        /// </summary>
        /// <returns>All the EventWaitingList, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<EventWaitingList> GetAllEventWaitingLists()
        {
            return EventWaitingList.AsQueryable();
        }
        /// <summary>
        /// Delete all EventWaitingList.
        /// </summary>
        public void DeleteAllEventWaitingList()
        {
            IQueryable<EventWaitingList> all = GetAllEventWaitingLists();
            foreach (EventWaitingList waitingList in all.ToList())
            {
                DeleteEventWaitingList(waitingList);
            }
        }
        /// <param name="eventWaitingList"> the eventWaitingList we want to update.</param>
        /// <returns>Returns the updated EventWaitingList.</returns>
        public object UpdateEventWaitingList(EventWaitingList eventWaitingList)
        {
            EventWaitingList waitingList = EventWaitingList.Find(eventWaitingList.Id);

            waitingList.LinkedObjectId = eventWaitingList.LinkedObjectId;
            waitingList.ObjectType = eventWaitingList.ObjectType;
            waitingList.CreatedBy = eventWaitingList.CreatedBy;
            waitingList.CreatedOn = eventWaitingList.CreatedOn;
            waitingList.Active = eventWaitingList.Active;
            waitingList.UserId = eventWaitingList.UserId;
            waitingList.RegisteredType = eventWaitingList.RegisteredType;

            SaveChanges();

            return waitingList;
        }
        
        #endregion

        #region Resource
        public DbSet<EventResource> EventResource { get; set; }

        /// <param name="id">Id of the type to get.</param>
        /// <returns>Returns the requested event resource, or null if the event resource does not exist.</returns>
        public EventResource GetEventResourceById(Guid id)
        {
            EventResource entity = EventResource.Find(id);
            return entity;
        }
        public IQueryable<EventResource> GetAllEventResourceByEventInstance(Guid eventInstance)
        {
            IQueryable<EventResource> query = from eventResources in EventResource
                                              where eventResources.EventInstanceId == eventInstance
                                              select eventResources;
            return query;
        }

        public IQueryable<EventResource> GetAllEventResourceByEventInstanceAndType(Guid eventInstance, ResourceType rType)
        {
            IQueryable<EventResource> query = from eventResources in EventResource
                                              where (eventResources.EventInstanceId == eventInstance && eventResources.ResourceType == rType)
                                              select eventResources;
            return query;
        }

        public IQueryable<EventResource> GetAllEventResourceByEventSession(Guid eventSession)
        {
            // Resources are matched to a session through SessionAttendanceId, so the value passed
            // here is compared against that column.
            IQueryable<EventResource> query = from eventResources in EventResource
                                              where eventResources.SessionAttendanceId == eventSession
                                              select eventResources;
            return query;
        }

        public IQueryable<EventResource> GetAllEventResourceByEventSessionAndType(Guid eventSession, ResourceType rType)
        {
            IQueryable<EventResource> query = from eventResources in EventResource
                                              where (eventResources.SessionAttendanceId == eventSession && eventResources.ResourceType == rType)
                                              select eventResources;
            return query;
        }

        /// <param name="eventResource">The resource instance to be saved.</param>
        /// <returns>Returns the saved resource instance.</returns>
        public EventResource SaveEventResource(EventResource eventResource)
        {
            EventResource entity = EventResource.Add(eventResource);
            SaveChanges();
            return entity;
        }
        /// <summary>
        /// Deletes eventResource
        /// </summary>
        /// <param name="eventResource">The eventResource to be deleted.</param>
        public void DeleteEventResource(EventResource eventResource)
        {
            if (eventResource == null)
            {
                return;
            }

            // Additional booking answers that point at this resource are deleted before the
            // resource itself.
            List<BookingAdditionalInfo> bookingAdditionalInfos = GetAllBookingAdditionalInfoByEventResourceId(eventResource.Id).ToList();
            foreach (BookingAdditionalInfo additionalInfo in bookingAdditionalInfos)
            {
                DeleteBookingAdditionalInfo(additionalInfo);
            }

            EventResource.Remove(eventResource);
            SaveChanges();
        }

        /// <summary>
        /// Returns all the Eventresources
        /// </summary>
        /// <returns>All the EventResources, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<EventResource> GetAllEventResources()
        {
            return EventResource.AsQueryable();
        }
        /// <summary>
        /// Delete all EventResources.
        /// </summary>
        public void DeleteAllEventResources()
        {
            IQueryable<EventResource> all = GetAllEventResources();
            foreach (EventResource eventResource in all.ToList())
            {
                DeleteEventResource(eventResource);
            }
        }
        /// <param name="eventResource"> the eventResource we want to update.</param>
        /// <returns>Returns the updated eventResource.</returns>
        public object UpdateEventResource(EventResource eventResource)
        {
            EventResource resource = EventResource.Find(eventResource.Id);
            resource.EventInstanceId = eventResource.EventInstanceId;
            resource.CreatedBy = eventResource.CreatedBy;
            resource.CreatedOn = eventResource.CreatedOn;
            resource.ResourceId = eventResource.ResourceId;
            resource.ResourceType = eventResource.ResourceType;
            resource.SessionAttendanceId = eventResource.SessionAttendanceId;
            resource.ContainerResourceId = eventResource.ContainerResourceId;
            SaveChanges();

            return resource;
        }
        #endregion

        #region EventBooking

        public DbSet<EventBooking> EventBookings { get; set; }

        public EventBooking GetEventBookingById(Guid id)
        {
            EventBooking eventBooking = EventBookings.Find(id);
            return eventBooking;
        }

        public IQueryable<EventBooking> GetAllEventBookings()
        {
            return from booking in EventBookings where booking.Status!=EventBooking.BookingStatus.Rejected select booking;
        }

        public EventBooking SaveEventBooking(EventBooking eventBooking)
        {
            EventBookings.Add(eventBooking);
            SaveChanges();
            return eventBooking;
        }

        public EventBooking UpdateEventBooking(EventBooking eventBooking)
        {
            // The values passed in are copied onto the stored booking, which SaveChanges writes.
            Entry(EventBookings.Find(eventBooking.Id)).CurrentValues.SetValues(eventBooking);
            SaveChanges();
            return eventBooking;
            
        }

        /// <summary>
        /// Deletes the EventBooking from the database permanently.
        /// </summary>
        /// <param name="id">The id of the EventBooking to delete.</param>
        public void DeleteEventBooking(Guid id)
        {
            EventBooking eventBooking = EventBookings.Find(id);
            DeleteEventBooking(eventBooking);
        }

        /// <summary>
        /// Deletes the EventBooking from the database permanently.
        /// </summary>
        /// <param name="eventBooking">The EventBooking to delete.</param>
        public void DeleteEventBooking(EventBooking eventBooking)
        {
            // Unlike the other Delete methods, which return quietly on null, this one throws, so
            // DeleteEventBooking(Guid) with an unknown id also throws.
            if (eventBooking == null)
            {
                throw new ArgumentNullException("eventBooking");
            }

            EventBookings.Remove(eventBooking);
            SaveChanges();
        }

        /// <summary>
        /// Deletes all EventBookings from the database permanently.
        /// </summary>
        public void DeleteAllEventBookings()
        {
            // GetAllEventBookings leaves out Rejected bookings, so this removes every booking
            // except the rejected ones.
            IQueryable<EventBooking> all = GetAllEventBookings();
            // RemoveRange materialises the query and marks every matching booking as deleted;
            // nothing is sent to the database until SaveChanges.
            EventBookings.RemoveRange(all);
            SaveChanges();
        }

        public IQueryable<EventBooking> GetAllEventBookingsByEventInstance(Guid id)
        {
            return from booking in EventBookings where booking.EventInstanceId.Equals(id) && booking.Status!=EventBooking.BookingStatus.Rejected select booking;
        }

        public IQueryable<EventBooking> GetAllEventBookingsByEventInstanceAndType(Guid id, EventBooking.BookingStatus bkStatus)
        {
            return from booking in EventBookings
                   where booking.EventInstanceId.Equals(id) && booking.Status== bkStatus
                   select booking;
        }

        public IQueryable<EventBooking> GetIndividualBookingsByEventInstanceId(Guid id)
        {
            // An empty Guid is rejected with ArgumentNullException rather than returning an empty
            // result.
            if (id.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("id");
            }

            // The Individual type is compared by its name text; the status filter repeats the one
            // already applied by GetAllEventBookingsByEventInstance.
            return from booking in GetAllEventBookingsByEventInstance(id) where booking.Type.ToString().Equals(EventBooking.BookingType.Individual.ToString()) && booking.Status!=EventBooking.BookingStatus.Rejected select booking;
        }

        public IQueryable<EventBooking> GetGroupBookingsByEventInstanceId(Guid id)
        {
            if (id.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("id");
            }

            return from booking in GetAllEventBookingsByEventInstance(id) where booking.Type.ToString().Equals(EventBooking.BookingType.Group.ToString()) && booking.Status!=EventBooking.BookingStatus.Rejected select booking;
        }

        public IQueryable<EventBooking> GetEventBookingsByStatus(EventBooking.BookingStatus status)
        {
            // The Rejected check is redundant with GetAllEventBookings, so asking for Rejected
            // always gives an empty result.
            return from booking in GetAllEventBookings() where booking.Status.ToString().Equals(status.ToString()) && booking.Status != EventBooking.BookingStatus.Rejected select booking;
        }

        public IQueryable<EventBooking> GetEventBookingsByStatusByEventInstanceId(EventBooking.BookingStatus status, Guid id)
        {
            if (id.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("id");
            }

            return from booking in GetAllEventBookingsByEventInstance(id) where booking.Status.ToString().Equals(status.ToString()) && booking.Status != EventBooking.BookingStatus.Rejected select booking;
        }

        public IQueryable<EventBooking> GetEventBookingsByGroupId(Guid id)
        {
            if (id.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("id");
            }

            // GroupBookingId is compared as text with the id, so both are turned into strings
            // before matching.
            return from booking in EventBookings where booking.GroupBookingId.ToString().Equals(id.ToString()) && booking.Status!=EventBooking.BookingStatus.Rejected select booking;
        }

        public IQueryable<EventBooking> GetEventBookingByLinkedObjectId(Guid linkedObjectId)
        {
            if (linkedObjectId.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("linkedObjectId");
            }

            return from booking in EventBookings where booking.LinkedObjectId.Equals(linkedObjectId) && booking.Status!=EventBooking.BookingStatus.Rejected select booking;
        }

        public IQueryable<EventBooking> GetEventBookingsByCreator(Guid creatorId)
        {
            if (creatorId.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("creatorId");
            }

            // Unlike the other booking lookups, Rejected bookings are included here.
            return from booking in EventBookings where booking.CreatedBy.Equals(creatorId) select booking;
        }

        /// <summary>
        /// Gathers all EventBookings where the delegate is the given deletage ID.
        /// </summary>
        /// <param name="delegateId">The id of the delegate to search for.</param>
        /// <returns>An IQueryable containing the EventBookings with the given delegate ID, or an empty IQueryable if no EventBoolings are found.</returns>
        /// <exception cref="ArgumentNullException"> if the parameters is empty or null</exception>
        public IQueryable<EventBooking> GetEventBookingsForDelegate(Guid delegateId)
        {
            if (delegateId.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("delegateId");
            }

            return from booking in EventBookings where booking.DelegateId.Equals(delegateId) && booking.Status!=EventBooking.BookingStatus.Rejected  select booking;
        }

        #endregion

        #region EventBilling

        public DbSet<EventBilling> EventBillings { get; set; }

        public EventBilling SaveEventBilling(EventBilling eventBilling)
        {
            EventBillings.Add(eventBilling);
            SaveChanges();
            return eventBilling;
        }

        public EventBilling UpdateEventBilling(EventBilling eventBilling)
        {
            // Marking the entity Modified attaches it if needed and makes SaveChanges write every
            // mapped column from the passed object, so unset properties overwrite stored values.
            Entry(eventBilling).State = EntityState.Modified;
            SaveChanges();
            return eventBilling;
        }

        /// <summary>
        /// Gets the EventBilling with the specified ID.
        /// </summary>
        /// <param name="id">The id of the EventBilling to get.</param>
        /// <returns>The EventBilling, or null if not found.</returns>
        public EventBilling GetEventBillingById(Guid id)
        {
            EventBilling eventBilling = EventBillings.Find(id);
            return eventBilling;
        }

        public IQueryable<EventBilling> GetAllEventBillings()
        {
            return EventBillings;
        }

        /// <summary>
        /// Deletes an EventBilling from the database permanently.
        /// </summary>
        /// <param name="id">The ID of the EventBilling to permanently delete.</param>
        public void DeleteEventBilling(Guid id)
        {
            EventBilling eventBilling = EventBillings.Find(id);
            DeleteEventBilling(eventBilling);
        }

        /// <summary>
        /// Deletes an EventBilling from the database permanently.
        /// </summary>
        /// <param name="eventBilling">The EventBilling to permanently delete.</param>
        public void DeleteEventBilling(EventBilling eventBilling)
        {
            // Throws on null, so DeleteEventBilling(Guid) with an id that is not found also
            // throws.
            if (eventBilling == null)
            {
                throw new ArgumentNullException("eventBilling");
            }
            EventBillings.Remove(eventBilling);
            SaveChanges();
        }

        /// <summary>
        /// Gathers the EventBilling by the EventBooking it is associated with.
        /// </summary>
        /// <param name="eventBookingId">The id of the EventBooking to get the associated EventBilling for.</param>
        /// <returns>An EventBilling, or null if not found.</returns>
        public EventBilling GetEventBillingByEventBooking(Guid eventBookingId)
        {
            // Returns the first billing found for the booking; if several exist, which one is
            // returned is not fixed since no order is given.
            return GetAllEventBillings().FirstOrDefault(billing => billing.EventBookingId.Equals(eventBookingId));
        }

        /// <summary>
        /// Gathers the EventBilling by the Address associated with it.
        /// </summary>
        /// <param name="addressId">The id of the Address to get the associated EventBilling for.</param>
        /// <returns>An EventBilling, or null if not found.</returns>
        public EventBilling GetEventBillingByAddress(Guid addressId)
        {
            return GetAllEventBillings().FirstOrDefault(billing => billing.Address.Equals(addressId));
        }

        /// <summary>
        /// Gathers the EventBilling by the Contact associated with it.
        /// </summary>
        /// <param name="contactId">The id of the Contact to get the associated EventBilling for.</param>
        /// <returns>An EventBilling, or null if not found.</returns>
        public EventBilling GetEventBillingByContact(Guid contactId)
        {
            return GetAllEventBillings().FirstOrDefault(billing => billing.Contact.Equals(contactId));
        }

        /// <summary>
        /// Deletes all EventBillings from the database permanently.
        /// </summary>
        public void DeleteAllEventBillings()
        {
            var all = GetAllEventBillings();
            // GetAllEventBillings has no filter, so every billing row is removed in one
            // SaveChanges.
            EventBillings.RemoveRange(all);
            SaveChanges();
        }

        #endregion

        #region BookingAdditionalInfo

        public DbSet<BookingAdditionalInfo> BookingAdditionalInfo { get; set; }

        /// <param name="id">Id of the type to get.</param>
        /// <returns>Returns the requested BookingAdditionalInfo type, or null if the BookingAdditionalInfo does not exist.</returns>
        public BookingAdditionalInfo GetBookingAdditionalInfoById(Guid id)
        {
            BookingAdditionalInfo entity = BookingAdditionalInfo.Find(id);
            return entity;
        }

        public IQueryable<BookingAdditionalInfo> GetAllBookingAdditionalInfoByEventResourceId(Guid eventResourceId)
        {
            IQueryable<BookingAdditionalInfo> bookingAdditionalInfos = from booking in BookingAdditionalInfo
                where booking.EventResourceId == eventResourceId
                select booking;
            return bookingAdditionalInfos;
        }

        /// <param name="bookingAdditionalInfo">The BookingAdditionalInfo type to be saved.</param>
        /// <returns>Returns the saved BookingAdditionalInfo type.</returns>
        public BookingAdditionalInfo SaveBookingAdditionalInfo(BookingAdditionalInfo bookingAdditionalInfo)
        {
            BookingAdditionalInfo info = BookingAdditionalInfo.Add(bookingAdditionalInfo);
            SaveChanges();
            return info;
        }

        /// <summary>
        /// Deletes bookingAdditionalInfo
        /// </summary>
        /// <param name="bookingAdditionalInfo">The bookingAdditionalInfo to be deleted.</param>
        public void DeleteBookingAdditionalInfo(BookingAdditionalInfo bookingAdditionalInfo)
        {
            if (bookingAdditionalInfo == null)
            {
                return;
            }
            BookingAdditionalInfo.Remove(bookingAdditionalInfo);
            SaveChanges();
        }

        /// <summary>
        /// Returns all the BookingAdditionalInfos.
        /// </summary>
        /// <returns>All the BookingAdditionalInfos, or an empty Iqueryable if there arent any.</returns>
        public IQueryable<BookingAdditionalInfo> GetAllBookingAdditionalInfos()
        {
            return BookingAdditionalInfo.AsQueryable();
        }

        /// <summary>
        /// Delete all BookingAdditionalInfos.
        /// </summary>
        public void DeleteAllBookingAdditionalInfos()
        {
            // The list is copied before deleting because each delete saves changes.
            List<BookingAdditionalInfo> all = GetAllBookingAdditionalInfos().ToList();
            foreach (BookingAdditionalInfo bookingAdditionalInfo in all)
            {
                DeleteBookingAdditionalInfo(bookingAdditionalInfo);
            }
        }

        /// <param name="bookingAdditionalInfo"> the bookingAdditionalInfo we want to update.</param>
        /// <returns>Returns the updated BookingAdditionalInfo.</returns>
        public object UpdateBookingAdditionalInfo(BookingAdditionalInfo bookingAdditionalInfo)
        {
            BookingAdditionalInfo info = BookingAdditionalInfo.Find(bookingAdditionalInfo.Id);

            info.EventResourceId = bookingAdditionalInfo.EventResourceId;
            info.BookingResponse = bookingAdditionalInfo.BookingResponse;
            info.CreatedBy = bookingAdditionalInfo.CreatedBy;
            info.CreatedOn = bookingAdditionalInfo.CreatedOn;
            SaveChanges();
            return info;
        }

	    #endregion
    }
}
