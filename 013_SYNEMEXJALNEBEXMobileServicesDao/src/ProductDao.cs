/*
 * Serves products with their branding and logo, builds localised terminology sections, and deletes
 * products together with their branding and logo. The context is passed in rather than created, so
 * it may be shared with other callers. Short-code lookups are untracked and drop logo image bytes,
 * while GetLogoById reloads the logo from the database. Delete marks the logo and branding as
 * deleted before the base delete of the product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;
using SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts;
using System.Data;
using SYNEMEX.JALNEBEX.MobileServices.Base.Models.ErrorMessages;
using System.Net;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Exceptions;
using SYNEMEX.JALNEBEX.LocalisableContent.Base;
using SYNEMEX.LocalisableContent.Base.DataContracts;
using SYNEMEX.JALNEBEX.DataInterface.EF;
using System.Data.Entity;

namespace SYNEMEX.JALNEBEX.MobileServices.Dao
{
    public class ProductDao : EntityDao<Product>, IProduct
    {

        /// <summary>
        /// Supplies the content sections that GetTerminology filters by locale.
        /// </summary>
        protected IContentSectionDao ContentSectionDao;

       public ProductDao(IContentSectionDao contentSectionDao, MobileServicesContext context)
        {
            ContentSectionDao = contentSectionDao;
            Context = (DbContext)context;
        }


        public Branding GetBranding(string shortcode)
        {
            // Rather than returning null, a missing product or missing branding raises
            // SynemexWebApiException with status NotFound.
            Product p = GetByShortCode(shortcode);
            if (p == null)
            {
                ErrorMessage m = new ErrorMessage();
                m.Message = "Unable to locate a product for this short code";
                m.ErrorCode = ErrorMessage.ErrorCodes.GENERIC;
                m.StatusCode = System.Net.HttpStatusCode.NotFound;
                throw new SynemexWebApiException(m);
            }
            // Branding is filled only because GetByShortCode includes it. Lazy loading is off.
            if (p.Branding == null)
            {
                ErrorMessage m = new ErrorMessage();
                m.Message = "Unable to locate a branding object for this product";
                m.ErrorCode = ErrorMessage.ErrorCodes.GENERIC;
                m.StatusCode = System.Net.HttpStatusCode.NotFound;
                throw new SynemexWebApiException(m);
            }

            return p.Branding;
        }

        public Product GetByShortCode(string shortcode)
        {
            // The logo image is cleared so branding lookups do not carry image data; the lookup is
            // not tracked, so no later save on this context writes that null back.
            var product = ((MobileServicesContext)Context).Products.AsNoTracking().Include("Branding").Include("Branding.Logo").Where(p => p.Shortcode == shortcode).FirstOrDefault();
            if (product != null && product.Branding != null && product.Branding.Logo != null)
            {
                product.Branding.Logo.Image = null;
            }
            return product;
        }

        public Logo GetLogoById(Guid id)
        {
            // Find returns an instance the context already tracks when there is one, and queries
            // the database otherwise.
            var logo = Context.Set<Logo>().Find(id);
            
            if (logo==null)
            {
                return null;
            }
            else
            {
                // Reload re-reads the row from the database, so the image is the stored one even
                // if the tracked entity was changed.
                Context.Entry(logo).Reload(); // reload causes image to be included
                // This Find returns the same tracked instance, now holding the reloaded values.
                logo = Context.Set<Logo>().Find(id);
                return logo;
            }
        }

        public Logo GetAvatar(Guid? id = null, int width = 0)
        {
            return new Logo();
        }

        public bool RecoverPassword(string credential)
        {
            throw new NotImplementedException();
        }

        public Settings GetSettings()
        {
            throw new NotImplementedException();
        }


        public List<TerminologySection> GetTerminology(Guid? userId, string locale = "en-gb")
        {
            // The requested locale is trimmed and lowercased, but stored codes are only
            // lowercased, so " EN-GB " matches a stored "en-gb". A null locale throws at Trim.
            var terms = ContentSectionDao.GetAll().Where(t => t.LocaleCode.ToLower() == locale.Trim().ToLower());
          
            List<TerminologySection> sections = new List<TerminologySection>();
            foreach (var s in terms)
            {
                // Enum values become their names through ToString, and the Guid id becomes its
                // string form.
                sections.Add(new TerminologySection()
                {
                    contentType = s.ContentType.ToString(),
                    contentValue = s.ContentValue,
                    id = s.Id.ToString(),
                    name = s.Name,
                    localCode=s.LocaleCode,
                    title=s.Title,
                    userInteractionType = s.UserInteractionType.ToString()
                });
               
            }
            return sections;
        }

       

        new public void DeleteAll()
        {
            // Ensure branding and logos don't get orphaned
            foreach ( var b in Context.Set<Branding>() )
            {
                // These removals, and the logo removals below, are only marked in the context
                // until it is saved.
                Context.Set<Branding>().Remove(b);
            }

            foreach ( var l in Context.Set<Logo>() )
            {
                Context.Set<Logo>().Remove(l);
            }
            base.DeleteAll();

        }
        public override void Delete(Guid id)
        {
            // Branding is present only if GetById loads it or it is already tracked. Otherwise the
            // logo and branding rows are left in place.
            var product = GetById(id);
            if (product.Branding != null && product.Branding.Logo != null)
            {
                // The logo is marked before its branding. Neither is saved here; both go out with
                // whatever save the product delete performs.
                DeleteLogo(product.Branding.Logo.Id);
            }
            if (product.Branding != null)
            {
                DeleteBranding(product.Branding.Id);
            }
            base.Delete(id);
        }

        protected void DeleteBranding(Guid id)
        {
            Branding b = Context.Set<Branding>().Find(id);
            var entry = Context.Entry(b);
            // Both branches leave the branding marked Deleted in the context without saving. A
            // branding already in that state is reattached and then removed again.
            if (entry.State != EntityState.Deleted)
            {
                entry.State = EntityState.Deleted;
            }
            else
            {
                Context.Set<Branding>().Attach(b);
                Context.Set<Branding>().Remove(b);

            }
        }

        protected void DeleteLogo(Guid id)
        {
            var logo = Context.Set<Logo>().Find(id);
            var entry = Context.Entry(logo);
            // Follows the same pattern as DeleteBranding. A missing logo gives null from Find, and
            // Entry then throws.
            if (entry.State != EntityState.Deleted)
            {
                entry.State = EntityState.Deleted;
            }
            else
            {
                Context.Set<Logo>().Attach(logo);
                Context.Set<Logo>().Remove(logo);

            }
        }


    }
}
