/*
 * Stores multipart responses and their item responses through one MobileServicesContext owned by
 * each instance. New parents are stamped CREATED before the base add. Items are built by
 * CreateItem, attached to a parent through the two-argument Add, and saved with it. Update commits
 * at once, and deletion removes child items before their parent.
 */
using System;
using SYNEMEX.JALNEBEX.DataInterface.EF;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;

namespace SYNEMEX.JALNEBEX.MobileServices.Dao
{
    public class MultipartResponsesDao : EntityDao<MultipartResponse>
    {
       /// <summary>
       /// The new modifier hides the base Add rather than overriding it. A caller holding an
       /// EntityDao&lt;MultipartResponse&gt; reference therefore skips the CREATED stamp.
       /// </summary>
       new public void Add(MultipartResponse response)
        {
            response.Status = MailboxItemStatus.CREATED;      
            base.Add(response);
        }

        public MultipartResponse GetById(Guid id)
        {   
            // Include is needed because lazy loading is off. Without it ItemResponses would come
            // back unloaded.
            return (((MobileServicesContext)Context).MultipartResponses.Include("ItemResponses").Where(r => r.Id == id).FirstOrDefault());
        }

       public MultipartResponsesDao()
        {
            Context = new MobileServicesContext();
        }

        public MultipartResponse Create()
        {
            var multiPart = new MultipartResponse()
            { UpdatedOn = DateTime.Now, Status = MailboxItemStatus.CREATED };
            Add(multiPart);
            return multiPart;
        }

        public void Delete(Guid id)
        {            
            // An unknown id gives null here, and the next line then throws.
            var multipart = Set.Find(id);
            // The items are copied first so that changing their state does not alter the
            // collection being looped over.
            List<ItemResponse> toRemove = new List<ItemResponse>(multipart.ItemResponses);
            foreach (var removable in toRemove)
            {
                Context.Entry(removable).State = EntityState.Deleted;
            }
            // The child deletions are saved before the parent is deleted.
            Context.SaveChanges();
                base.Delete(multipart);           
        }

        public void DeleteAll()
        {
            foreach (MultipartResponse m in Set.ToList())
            {
                Set.Remove(m);
            }
            Context.SaveChanges();
        }

        public ItemResponse CreateItem()
        {
            // The item is only built here. It is not stored until passed to Add with a parent.
            return new ItemResponse() { UpdatedOn= DateTime.Now, Status = MailboxItemStatus.CREATED };
        }

        public MultipartResponse Add(MultipartResponse response, ItemResponse responseItem)
        {
            response.ItemResponses.Add(responseItem);
            // Update already saves, so the item is written as part of the parent.
            Update(response);
            Context.SaveChanges();
            return response;
        }

        public void Update(MultipartResponse response)
        {
            base.Update(response);
            Context.SaveChanges();
        }
    }
}
