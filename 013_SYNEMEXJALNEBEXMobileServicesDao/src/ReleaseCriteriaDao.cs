/*
 * Manages release criteria that point at a target either by Guid (TargetId) or by integer
 * (TargetInt). Each operation comes in both forms. Every method opens its own
 * MobileServicesContext and disposes it before returning, so each call saves on its own and
 * returned criteria are no longer tracked. A criterion can be added with an optional release date,
 * looked up, tested for existence, given a date, marked withdrawn, or deleted.
 */
using SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts;
using System;
using System.Linq;

namespace SYNEMEX.JALNEBEX.MobileServices.Dao
{
    public class ReleaseCriteriaDao : IReleaseCriteria
    {
        public void AddReleaseCriteria(Guid id, DateTime? releaseDate)
        {
            using (var Context = new MobileServicesContext())
            {
                // No check is made for an existing criterion with the same target. Repeated calls
                // add more rows, and lookups then return whichever row FirstOrDefault finds.
                Context.ReleaseCriterias.Add(new Domain.Models.ReleaseCriterian() { TargetId = id, ReleaseDate = releaseDate });
                Context.SaveChanges();
            }
        }

        public void AddReleaseCriteria(int id, DateTime? releaseDate)
        {
            using (var Context = new MobileServicesContext())
            {
                // Only TargetInt is set, so TargetId keeps its default value.
                Context.ReleaseCriterias.Add(new Domain.Models.ReleaseCriterian() { TargetInt = id, ReleaseDate = releaseDate });
                Context.SaveChanges();
            }
        }

        public Domain.Models.ReleaseCriterian GetReleaseCriterian(Guid id)
        {
            using (var Context = new MobileServicesContext())
            {
                // Returns null when the target has no criterion.
                return (Context.ReleaseCriterias.FirstOrDefault(rc => rc.TargetId == id));
            }
        }

        public Domain.Models.ReleaseCriterian GetReleaseCriterian(int id)
        {
            using (var Context = new MobileServicesContext())
            {
                return (Context.ReleaseCriterias.FirstOrDefault(rc => rc.TargetInt == id));
            }
        }

        public bool ReleaseCriterianExists(Guid id)
        {
            using (var Context = new MobileServicesContext())
            {
                // Returns true when at least one row has this target.
                if (Context.ReleaseCriterias.FirstOrDefault(rc => rc.TargetId == id) != null)
                {
                    return true;
                }
            }
            return false;
        }

        public bool ReleaseCriterianExists(int id)
        {
            using (var Context = new MobileServicesContext())
            {
                if (Context.ReleaseCriterias.FirstOrDefault(rc => rc.TargetInt == id) != null)
                {
                    return true;
                }
            }
            return false;
        }

        public void Delete(Guid id)
        {
            using (var Context = new MobileServicesContext())
            {
                var rc = Context.ReleaseCriterias.FirstOrDefault(r => r.TargetId == id);
                // A missing criterion makes the delete a silent no-op.
                if (rc == null)
                {
                    return;
                }
                Context.ReleaseCriterias.Remove(rc);
                Context.SaveChanges();
            }
        }

        public void Delete(int id)
        {
            using (var Context = new MobileServicesContext())
            {
                var rc = Context.ReleaseCriterias.FirstOrDefault(r => r.TargetInt == id);
                if (rc == null)
                {
                    return;
                }
                Context.ReleaseCriterias.Remove(rc);
                Context.SaveChanges();
            }
        }

        public void DeleteAll()
        {
            using (var Context = new MobileServicesContext())
            {
                // Each row is marked separately, and all of them are deleted by the single save
                // below.
                foreach (var rc in Context.ReleaseCriterias)
                {
                    Context.ReleaseCriterias.Remove(rc);
                }
                Context.SaveChanges();
            }
        }

        public void Withdraw(Guid id)
        {
            using (var Context = new MobileServicesContext())
            {
                var rc = Context.ReleaseCriterias.FirstOrDefault(r => r.TargetId == id);
                // The found row is tracked, so setting Withdrawn is enough for the save to write
                // it. A missing row leaves nothing to save.
                if (rc != null)
                {
                    rc.Withdrawn = true;
                    var entry = Context.Entry(rc);

                }
                Context.SaveChanges();
            }
        }

        public void AddReleaseDate(Guid id, DateTime date)
        {
            using (var Context = new MobileServicesContext())
            {
                // Only an existing criterion gets the date. No row is created when none matches.
                var rc = Context.ReleaseCriterias.FirstOrDefault(r => r.TargetId == id);
                if (rc != null)
                {
                    // Replaces any previous date, including a null one.
                    rc.ReleaseDate = date;
                    var entry = Context.Entry(rc);

                }
                Context.SaveChanges();
            }
        }

        public void Withdraw(int id)
        {
            using (var Context = new MobileServicesContext())
            {
                var rc = Context.ReleaseCriterias.FirstOrDefault(r => r.TargetInt == id);
                if (rc != null)
                {
                    // Works the same way as the Guid form, but matches on TargetInt.
                    rc.Withdrawn = true;
                    var entry = Context.Entry(rc);

                }
                Context.SaveChanges();
            }
        }

        public void AddReleaseDate(int id, DateTime date)
        {
            using (var Context = new MobileServicesContext())
            {
                var rc = Context.ReleaseCriterias.FirstOrDefault(r => r.TargetInt == id);
                if (rc != null)
                {
                    // Works the same way as the Guid form, but matches on TargetInt. An existing
                    // date is overwritten.
                    rc.ReleaseDate = date;
                    var entry = Context.Entry(rc);

                }
                Context.SaveChanges();
            }
        }
    }

}
