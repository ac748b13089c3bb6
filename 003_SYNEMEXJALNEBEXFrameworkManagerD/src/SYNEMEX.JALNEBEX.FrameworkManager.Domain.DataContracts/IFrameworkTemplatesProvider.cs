/*
 * Declares the operations a framework templates provider offers over the FrameworkManager models,
 * with no implementation here. Templates and competencies are looked up by Guid. Competencies come
 * for a whole framework, for its parents only, or as the children of one parent.
 */
using System;
using System.Collections.Generic;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.JALNEBEX.FrameworkManager.Domain.DataContracts
{
    /// <summary>
    /// Framework templates: read, update, archive, copy (with criteria, evidence and a version
    /// record) and clear their competencies and evidence.
    /// </summary>
    public interface IFrameworkTemplatesProvider
    {
        FrameworkTemplate GetFrameworkTemplateById(Guid id);

        FrameworkTemplate UpdateFrameworkTemplate(FrameworkTemplate frameworkTemplate);

        FrameworkTemplate ArchiveFrameworkTemplate(FrameworkTemplate frameworkTemplate);

        void DeleteCompetenciesInFrameworkTemplate(Guid frameworkTemplateId);

        void DeleteEvidenceInFrameworkTemplate(Guid frameworkTemplateId);

        /// <summary>
        /// The source template id is a string here, unlike the Guid ids elsewhere. makeNewVersion
        /// is true and both optional ids are null unless passed.
        /// </summary>
        FrameworkTemplate CopyFramework(string originalFrameworkTemplateId, Guid userId, bool makeNewVersion = true, Guid? newOrganisationid = null, Guid? typeId = null);

        List<Competency> GetParentCompetenciesForFramework(Guid frameworkTemplateId);

        List<Competency> GetCompetenciesByParentCompetencyId(Guid parentCompetencyId);

        List<Competency> GetCompetenciesForFramework(Guid frameworkTemplateId);

        FrameworkTemplate GetFrameworkVisulise();
    }
}
