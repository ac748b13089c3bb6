/*
 * Contract for release criteria on items identified either by Guid or by int; each operation has
 * one overload per id type, in line with ReleaseCriterian's TargetId and TargetInt.
 */
using System;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts
{
    public interface IReleaseCriteria
    {
        /// <summary>
        /// The release date may be null here, while AddReleaseDate needs one.
        /// </summary>
        void AddReleaseCriteria(Guid id, DateTime? releaseDate);

        void AddReleaseCriteria(int id, DateTime? releaseDate);

        ReleaseCriterian GetReleaseCriterian(Guid id);

        ReleaseCriterian GetReleaseCriterian(int id);

        bool ReleaseCriterianExists(Guid id);

        bool ReleaseCriterianExists(int id);

        void Delete(Guid id);

        void Delete(int id);

        void DeleteAll();

        void Withdraw(Guid id);

        void Withdraw(int id);

        void AddReleaseDate(Guid id, DateTime date);

        void AddReleaseDate(int id, DateTime date);
    }
}
