using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using SYNEMEX.JALNEBEX.EvidenceManager.Dao;
using SYNEMEX.JALNEBEX.EvidenceManager.Domain;
using SYNEMEX.JALNEBEX.FrameworkManager.Domain.DataContracts;
using SYNEMEX.JALNEBEX.Versioning.Dao;
using SYNEMEX.JALNEBEX.Versioning.Domain;

namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Providers
{
    public class FrameworksProvider : IFrameworkTemplatesProvider
    {
        protected readonly FrameworkManagerDao FrameworkManagerContext = new FrameworkManagerDao();
        protected readonly VersioningContext VersioningContext = new VersioningContext();
        protected readonly EvidenceManagerContext EvidenceManagerContext = new EvidenceManagerContext();

        public FrameworkTemplate GetFrameworkTemplateById(Guid id)
        {
            return FrameworkManagerContext.GetFrameworkTemplateById(id);
        }

        public FrameworkTemplate UpdateFrameworkTemplate(FrameworkTemplate frameworkTemplate)
        {
            // Updated is written in UTC before the save so the stored row and the returned object
            // agree.
            frameworkTemplate.Updated = DateTime.UtcNow;
            FrameworkManagerContext.UpdateFrameworkTemplate(frameworkTemplate);

            return frameworkTemplate;
        }

        public FrameworkTemplate ArchiveFrameworkTemplate(FrameworkTemplate frameworkTemplate)
        {
            // Archiving only changes Status and Updated. The template and its competencies are
            // kept.
            frameworkTemplate.Status = FrameworkTemplate.FrameworkStatus.Archived;
            frameworkTemplate.Updated = DateTime.UtcNow;
            FrameworkManagerContext.UpdateFrameworkTemplate(frameworkTemplate);

            return frameworkTemplate;
        }

        public void DeleteCompetenciesInFrameworkTemplate(Guid frameworkTemplateId)
        {
            var competencies = FrameworkManagerContext.GetCompetenciesByFrameworkAsList(frameworkTemplateId);

            foreach(var competency in competencies)
            {
                // The roots carry the framework id as ParentId and are kept. Every other
                // competency listed for the framework is deleted.
                if (competency.ParentId != frameworkTemplateId)
                {
                    FrameworkManagerContext.DeleteCompetency(competency);
                }
            }
        }

        public void DeleteEvidenceInFrameworkTemplate(Guid frameworkTemplateId)
        {
            // The true flag is passed through to the evidence context unchanged. The list is
            // materialised before the loop deletes items from the same store.
            var evidenceItems = EvidenceManagerContext.GetAllEvidenceItemsBySecondaryObjectId(frameworkTemplateId, true).ToList();

            foreach (var item in evidenceItems.ToList())
            {
                // Responses are removed before their item, so no response is left pointing at a
                // deleted item. Items with no id are deleted without this step.
                if (item.Id.HasValue)
                {
                    var evidenceResponses = EvidenceManagerContext.GetAllEvidenceResponsesByEvidenceItemId(item.Id.Value).ToList();
                    foreach (var itemResponses in evidenceResponses)
                    {
                        EvidenceManagerContext.DeleteEvidenceResponse(itemResponses);
                    }
                }

                EvidenceManagerContext.DeleteEvidenceItem(item);
            }
        }

        /// <summary>
        /// Map New Framework To Framework
        /// </summary>
        private FrameworkTemplate MapFrameworkToFramework(FrameworkTemplate framework, Guid userId, int version, Guid? organisationId = null, Guid? typeId = null)
        {
            // A copy always starts as a Draft, one version above the version argument. It is
            // authored by the copying user and points back through OriginalFramework.
            return new FrameworkTemplate
                       {
                           Created = DateTime.Now,
                           Name = framework.Name,
                           Description = framework.Description,
                           ExpiryDate = framework.ExpiryDate,
                           Author = userId,
                           Master = framework.Master,
                           Organisation = organisationId ?? framework.Organisation,
                           Status = FrameworkTemplate.FrameworkStatus.Draft,
                           Availability = framework.Availability,
                           Updated = DateTime.UtcNow,
                           Version = version + 1,
                           MetaLabel1 = framework.MetaLabel1,
                           MetaValue1 = framework.MetaValue1,
                           MetaLabel2 = framework.MetaLabel2,
                           MetaValue2 = framework.MetaValue2,
                           MetaLabel3 = framework.MetaLabel3,
                           MetaValue3 = framework.MetaValue3,
                           MetaLabel4 = framework.MetaLabel4,
                           MetaValue4 = framework.MetaValue4,
                           MetaLabel5 = framework.MetaLabel5,
                           MetaValue5 = framework.MetaValue5,
                           MaxLevel = framework.MaxLevel,
                           MinLevel = framework.MinLevel,
                           OriginalFramework = framework.Id,
                           Type = framework.Type,
                           TypeId = typeId ?? framework.TypeId
                       };
        }

        /// <summary>
        /// Copy the existing frame work to new framework..
        /// Additional data like competencies, assessment and target criterias and evidence items will be attached to the new framework
        /// If an existing framework is modified and saved as new or if the publish framework function is called, then the versioning flag needs to be set to true
        /// </summary>
        public FrameworkTemplate CopyFramework(string originalFrameworkTemplateId, Guid userId, bool makeNewVersion = true, Guid? newOrganisationid = null, Guid? typeId = null)
        {
            if (!string.IsNullOrEmpty(originalFrameworkTemplateId))
            {
                //Primary frameworkTemplate
                var originalFrameworkTemplate = GetFrameworkTemplateById(new Guid(originalFrameworkTemplateId));

                //FrameworkTemplate
                if (originalFrameworkTemplate.Id != null)
                {
                    int version = 0;
                    // Only the last entry of the version list is kept, so the result depends on
                    // the order the versioning context returns. With no entries it stays 0.
                    var versions = VersioningContext.GetAllVersionsByObjectId(originalFrameworkTemplate.Id.Value).ToList();

                    foreach (var ver in versions)
                    {
                        version = ver.Version;
                    }

                    var newFrameworkTemplate = MapFrameworkToFramework(originalFrameworkTemplate, userId, makeNewVersion ? version : 0, newOrganisationid, typeId);

                    // The saved copy must have an id before criteria, evidence and competencies
                    // can be attached to it. When the save gives no id, only the competency lookup
                    // below runs, using Guid.Empty.
                    var newSavedFramework = FrameworkManagerContext.SaveFrameworkTemplate(newFrameworkTemplate);

                    //Make a copy of competencies and Criteria and Topics
                    if (newSavedFramework.Id != null)
                    {
                        //Copy all criterias
                        CopyCriterias(originalFrameworkTemplate, newSavedFramework);

                        //Create evidence Items
                        CreateEvidenceItems(newFrameworkTemplate.Id.GetValueOrDefault());
                        var origId = originalFrameworkTemplate.Id.GetValueOrDefault();

                        //Make a new Version
                        if (makeNewVersion)
                        {
                            // This is only recorded when makeNewVersion is true. The id passed in
                            // is the starting value for the version's source id; MakeNewVersion
                            // replaces it with the last recorded source id of the original, if one
                            // exists.
                            MakeNewVersion(originalFrameworkTemplate, newSavedFramework, userId, origId);
                        }
                        // This runs after criteria and evidence have been created for the
                        // top-level competencies. Those steps only see competencies whose ParentId
                        // is a framework id.
                        CopyCompetencies(originalFrameworkTemplate, newSavedFramework);
                    }

                    // Return new framework template competencies
                    newSavedFramework.Competencies = GetCompetenciesForFramework(newSavedFramework.Id.GetValueOrDefault());

                    return newSavedFramework;
                }
            }

            // Null is returned for a null or empty id and when the loaded template has no id. A
            // string that is not a Guid throws in the Guid constructor instead.
            return null;
        }

        public List<Competency> GetParentCompetenciesForFramework(Guid frameworkTemplateId)
        {
            var competencies = new List<Competency>();

            // Parent lookup by framework id gives the root competencies, whose ParentId is the
            // framework id.
            competencies.AddRange(FrameworkManagerContext.GetCompetenciesByParentIdAsList(frameworkTemplateId));

            return competencies;
        }

        public List<Competency> GetCompetenciesByParentCompetencyId(Guid parentCompetencyId)
        {
            return FrameworkManagerContext.GetCompetenciesByParentIdAsList(parentCompetencyId);
        }

        public List<Competency> GetCompetenciesForFramework(Guid frameworkTemplateId)
        {
            var competencies = new List<Competency>();
            // The copy into a new list means callers can change the result without touching the
            // context's list.
            competencies.AddRange(FrameworkManagerContext.GetCompetenciesByFrameworkAsList(frameworkTemplateId));
            return competencies;
        }

        /// <summary>
        /// Copy Competencies to new Framework Template based on the original Framework Template
        /// </summary>
        public void CopyCompetencies(FrameworkTemplate originalFramework, FrameworkTemplate newFrameworkTemplate)
        {
            // Competencies whose ParentId equals the framework id are treated as the roots of that
            // framework's tree.
            var topCompetency = GetCompetenciesByParentCompetencyId(originalFramework.Id.GetValueOrDefault()).FirstOrDefault();
            var topCompetencyNew = GetCompetenciesByParentCompetencyId(newFrameworkTemplate.Id.GetValueOrDefault()).FirstOrDefault();
            // Both frameworks need a top competency under the framework id; if either has none,
            // nothing is copied. Only the first root of each is used.
            if (topCompetency != null && topCompetencyNew != null)
            {
                var compNextLvl1 = GetCompetenciesByParentCompetencyId(topCompetency.Id.GetValueOrDefault());
                if (compNextLvl1 != null)
                {
                    foreach (var item in compNextLvl1)
                    {
                        // Each level-one child is re-parented under the new framework's first top
                        // competency. The saved copy's id then becomes the parent for its own
                        // children, which keeps the two-level shape. Deeper levels are not walked
                        // here.
                        var parent = SaveCompetencyForNewFrameworkTemplate(item.Id.ToString(), newFrameworkTemplate.Id.ToString(), topCompetencyNew.Id.ToString());
                        var compNextLvl2 = GetCompetenciesByParentCompetencyId(item.Id.GetValueOrDefault());
                        foreach (var item1 in compNextLvl2)
                        {
                            SaveCompetencyForNewFrameworkTemplate(item1.Id.ToString(), newFrameworkTemplate.Id.ToString(), parent.Id.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copy existing criterias to new framework..
        /// The copying is done based on the competenceis. If an existing competenecy is copied to a new framework the assessment criteias for the new framework should be copied accordingly based on the old framework too..
        /// </summary>
        public void CopyCriterias(FrameworkTemplate framework, FrameworkTemplate newFrameworkTemplate)
        {
            if (framework.Id != null)
            {
                // Criteria are copied only when the new framework already has top-level
                // competencies. The loop reads the original framework's top-level ones.
                var competencies = FrameworkManagerContext.GetCompetenciesByParentIdAsList(newFrameworkTemplate.Id.GetValueOrDefault());

                if (competencies.Count > 0)
                {
                    var compLevelWise = FrameworkManagerContext.GetCompetenciesByParentIdAsList(framework.Id.Value);
                    foreach (var comp1 in compLevelWise)
                    {
                        var newComp = competencies.ElementAtOrDefault(compLevelWise.IndexOf(comp1));
                        if (newComp == null)
                        {
                            continue;
                        }
                        var AssessmentCritOld = FrameworkManagerContext.GetAssessmentCriteriaByCompetencyAsList(comp1);
                        // The copies are attached to the new framework's top-level competency at
                        // the same position.
                        AssignAssessmentCriterias(AssessmentCritOld, newComp.Id.GetValueOrDefault());
                        var TargetCrit = FrameworkManagerContext.GetTargetCriteriaByCompetencyAndObjectAsList(comp1, framework.Id.Value);
                        // The target criteria copies take the new framework id as their
                        // ObjectId.
                        AssignTargetCriterias(TargetCrit, newComp.Id.GetValueOrDefault(), newFrameworkTemplate.Id.GetValueOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// When a new framework is saved using copyframework.... 
        /// A new version value will be assigned to the New Framework and the original framework id will be a reference id for the vesioning
        /// </summary>
        public Versioning.Domain.Versioning MakeNewVersion(FrameworkTemplate originalFrameworkTemplate, FrameworkTemplate newFrameworkTemplate, Guid userId, Guid originalVersion)
        {
            var version = VersioningContext.GetAllVersionsByObjectId(originalFrameworkTemplate.Id.GetValueOrDefault());

            if (version != null)
            {
                // With several version rows, the last one's SourceObjectId wins. That keeps every
                // version of a line pointing to one source instead of forming a chain.
                foreach (var ver in version)
                {
                    originalVersion = ver.SourceObjectId;
                }
            }

            if (newFrameworkTemplate.Id != null)
            {
                var versionItem = new Versioning.Domain.Versioning
                {
                    Created = DateTime.Now,
                    CreatedBy = userId,
                    ObjectId = newFrameworkTemplate.Id.Value,
                    SourceObjectId = originalVersion,
                    Version = newFrameworkTemplate.Version,
                    Status = Versioning.Domain.Versioning.VersionStatus.Default
                };

                return VersioningContext.SaveVersion(versionItem);
            }

            return null;
        }

        /// <summary>
        /// Copy Assessment Criterias from one assessment criteria to  another
        /// </summary>
        public void AssignAssessmentCriterias(List<AssessmentCriteria> assessmentCriterias, Guid competencyId)
        {
            foreach (var crit in assessmentCriterias.ToList())
            {
                var newAssessmentCrits = new AssessmentCriteria
                    {
                        Level = crit.Level,
                        Text = crit.Text,
                        Updated = DateTime.UtcNow,
                        CompetencyId = competencyId
                    };

                FrameworkManagerContext.SaveAssessmentCriteria(newAssessmentCrits);
            }
        }

        /// <summary>
        /// Copy target criterias from one target criteria to the other
        /// </summary>
        public void AssignTargetCriterias(List<TargetCriteria> targetCriterias, Guid competencyId, Guid frameworkTemplateId)
        {
            foreach (var crit in targetCriterias)
            {
                var newTargetCriteria = new TargetCriteria
                    {
                        CompetencyId = competencyId,
                        Target = crit.Target,
                        ObjectId = frameworkTemplateId,
                        Updated = DateTime.UtcNow
                    };

                FrameworkManagerContext.SaveTargetCriteria(newTargetCriteria);
            }
        }

        public FrameworkTemplate GetFrameworkVisulise()
        {
            return FrameworkManagerContext.GetAllPublishedMasterFrameworkByVisualise();
        }


        /// <summary>
        /// Create two evidence items (Observed and Submitted) for each competency
        /// </summary>
        public List<EvidenceItem> CreateEvidenceItems(Guid frameworkTemplateId)
        {
            // Only top-level competencies, those whose ParentId is the framework id, get the
            // Observed and Submitted pair.
            var competencies = FrameworkManagerContext.GetCompetenciesByParentIdAsList(frameworkTemplateId);
            var evidenceItemObserved = new EvidenceItem();
            var evidenceItemSubmited = new EvidenceItem();

            foreach (var comp in competencies)
            {
                if (comp.Id.HasValue)
                {
                    var guid = comp.Id;
                    evidenceItemObserved = new EvidenceItem
                    {
                        Active = true,
                        EvidenceType = EvidenceItem.EvidenceObjectType.Observed,
                        PrimaryObjectId = guid.GetValueOrDefault(),
                        SecondaryObjectId = frameworkTemplateId,
                        Mandatory = false,
                        Updated = DateTime.UtcNow
                    };

                    EvidenceManagerContext.SaveEvidenceItem(evidenceItemObserved);
                    evidenceItemSubmited = new EvidenceItem
                    {
                        Active = true,
                        EvidenceType = EvidenceItem.EvidenceObjectType.Submitted,
                        PrimaryObjectId = guid.GetValueOrDefault(),
                        SecondaryObjectId = frameworkTemplateId,
                        Mandatory = false,
                        Updated = DateTime.UtcNow
                    };
                    EvidenceManagerContext.SaveEvidenceItem(evidenceItemSubmited);
                }
            }

            // Only the last pair created is returned, not all saved items. With no competencies
            // that have an id, the result is two unsaved, empty items.
            return new List<EvidenceItem> { evidenceItemObserved, evidenceItemSubmited };
        }

        /// <summary>
        /// Retrieve a parent competency from framework
        /// </summary>
        public Competency GetParentCompetency(string parentId, string newFrameworkId)
        {
            Competency parentCompetency = null;
            if (string.IsNullOrEmpty(parentId))
            {
                // With no parent id, the last top-level competency of the new framework is chosen,
                // so the result depends on the enumeration order. It is null when there are none.
                var competencies = FrameworkManagerContext.GetCompetenciesByParentId(new Guid(newFrameworkId));

                foreach (var parentCompentencyItem in competencies)
                {
                    parentCompetency = parentCompentencyItem;
                }
            }
            else
            {
                parentCompetency = FrameworkManagerContext.GetCompetencyById(new Guid(parentId));
            }

            return parentCompetency;
        }
        
        /// <summary>
        /// Create New competency from existing competency
        /// </summary>
        public Competency CreateNewCompetencyFromExisting(Competency existingCompetency, Competency parentCompetency, string newFrameworkId, Guid newRelatedCompetency)
        {
            var newCompetency = new Competency
            {
                Name = existingCompetency.Name,
                Description = existingCompetency.Description,
                Framework = new Guid(newFrameworkId),
                Category = existingCompetency.Category,
                ParentId = parentCompetency.Id,
                RelationshipId = newRelatedCompetency
            };

            return FrameworkManagerContext.SaveCompetency(newCompetency);
        }

        /// <summary>
        /// Create Assessment criterias for competencies for all levels
        /// </summary>
        public void CreateAssessmentCriteriaForAllLevels(FrameworkTemplate framework, Competency existingCompetency, Competency newCompetency, int minLevel = 4, int maxLevel = 4)
        {
            // With the defaults the loop runs once, for level 4; the copy of a competency passes
            // its framework's levels. When minLevel is greater than maxLevel, nothing is copied.
            for (int i = minLevel; i <= maxLevel; i++)
            {
                var assessmentCriteriasNew = FrameworkManagerContext.GetAssessmentCriteriaByCompetencylevelAsList(existingCompetency, i);

                foreach (var item in assessmentCriteriasNew)
                {
                    // When the new competency has no id, the source criteria are still read, but
                    // none are saved.
                    if (newCompetency.Id != null)
                    {
                        var assessmentCriteria = new AssessmentCriteria
                        {
                            CompetencyId = newCompetency.Id.GetValueOrDefault(),
                            Level = item.Level,
                            Text = item.Text,
                            Updated = DateTime.UtcNow,
                            AssessmentTemplateId = default(Guid?)
                        };

                        FrameworkManagerContext.SaveAssessmentCriteria(assessmentCriteria);
                    }
                }
            }
        }

        /// <summary>
        /// Copy evidence items from existing competency to a new competency
        /// </summary>
        public List<EvidenceItem> CopyEvidenceItemsToNewCompetency(List<EvidenceItem> evidenceItems, Competency newCompetency, Guid newFrameworkId)
        {
            // Returns null for a null or empty input list. SaveCompetencyForNewFrameworkTemplate
            // uses that null to run the parent-evidence step.
            if (evidenceItems != null && evidenceItems.Any())
            {
                // ToList forces the lazy Select, so every copy is saved before the method returns.
                var evidencs = evidenceItems.Select(evidenceItem => new EvidenceItem
                {
                    PrimaryObjectId = newCompetency.Id.GetValueOrDefault(),
                    SecondaryObjectId = newFrameworkId,
                    EvidenceType = evidenceItem.EvidenceType,
                    Active = evidenceItem.Active,
                    Mandatory = evidenceItem.Mandatory,
                    Updated = DateTime.UtcNow
                }).Select(newEv => EvidenceManagerContext.SaveEvidenceItem(newEv)).ToList();

                return evidencs;
            }

            return null;
        }

        /// <summary>
        /// Create Evidence items by copying parent competency details
        /// </summary>
        public List<EvidenceItem> CreateEvidenceFromParentCompetency(Competency parentCompetency, Competency newCompetency, Guid newFrameworkId)
        {
            List<EvidenceItem> evidenceItems = null;
            var competencies = FrameworkManagerContext.GetCompetenciesByParentIdAsList(parentCompetency.Framework);
            // Null is returned when the framework has no top-level competencies; an empty list is
            // returned when they have no evidence.
            if (competencies.Count > 0)
            {
                evidenceItems = new List<EvidenceItem>();
                // Evidence of every top-level competency in the parent's framework is gathered
                // onto the single new competency. Framework here is the id of the competency's own
                // framework.
                foreach (var existingEvidence in competencies.ToList().Select(competencyr => EvidenceManagerContext.GetAllEvidenceItemsByPrimaryObjectIdandBySecondaryObjectId(competencyr.Id.GetValueOrDefault(), competencyr.Framework, true).ToList()))
                {
                    evidenceItems.AddRange(existingEvidence.Select(evidenceItem => new EvidenceItem
                        {
                            PrimaryObjectId = newCompetency.Id.GetValueOrDefault(),
                            SecondaryObjectId = newFrameworkId,
                            EvidenceType = evidenceItem.EvidenceType,
                            Active = evidenceItem.Active,
                            Mandatory = evidenceItem.Mandatory,
                            Updated = DateTime.UtcNow
                        }).Select(newEv => EvidenceManagerContext.SaveEvidenceItem(newEv)));
                }
            }

            return evidenceItems;
        }

        /// <summary>
        /// Copy target criterias from one competency to another
        /// </summary>
        public List<TargetCriteria> CopyTargetCriteriaFromExistingCompetency(Competency competency, Competency newCompetency, Guid newFrameworkId)
        {
            // Only target criteria stored against the competency's own framework id are copied. No
            // criteria gives null rather than an empty list, and that runs the parent-target
            // step.
            var targetCtriteria = FrameworkManagerContext.GetTargetCriteriaByCompetencyAndObjectAsList(competency, competency.Framework);
            if (targetCtriteria.Any())
            {
                return targetCtriteria.Select(targetCriteria => new TargetCriteria
                    {
                        CompetencyId = newCompetency.Id.GetValueOrDefault(),
                        Target = targetCriteria.Target,
                        ObjectId = newFrameworkId,
                        Updated = DateTime.UtcNow
                    }).Select(targetNew => FrameworkManagerContext.SaveTargetCriteria(targetNew)).
                    ToList();
            }

            return null;
        }

        /// <summary>
        /// Create target criterias from parent competency
        /// </summary>
        public List<TargetCriteria> CopyTargetCriteriaFromParentCompetency(Competency parentCompetency, Competency newCompetency, Guid newFrameworkId)
        {
            List<TargetCriteria> targetCriterias = null;
            var competencies = FrameworkManagerContext.GetCompetenciesByParentIdAsList(parentCompetency.Framework);
            if (competencies.Count > 0)
            {
                targetCriterias = new List<TargetCriteria>();
                // Targets from every top-level competency of the parent's framework are merged
                // onto the one new competency. Null is returned when there are none.
                foreach (var targets in competencies.ToList().Select(competency => FrameworkManagerContext.GetTargetCriteriaByCompetencyAndObjectAsList(competency, competency.Framework)))
                {
                    targetCriterias.AddRange(targets.Select(targetItem => new TargetCriteria
                        {
                            CompetencyId = newCompetency.Id.GetValueOrDefault(),
                            Target = targetItem.Target,
                            ObjectId = newFrameworkId,
                            Updated = DateTime.UtcNow
                        }).Select(targetNew => FrameworkManagerContext.SaveTargetCriteria(targetNew)));
                }
            }

            return targetCriterias;
        }

        /// <summary>
        /// return a newly saved competency..
        /// Use this function if an existing competency should be copied to a new framework..
        /// </summary>
        public Competency SaveCompetencyForNewFrameworkTemplate(string compId, string newFrameworkId, string parentId)
        {
            //Get competency Id from Id 
            var existingCompetency = FrameworkManagerContext.GetCompetencyById(new Guid(compId));

            //Find the framework for a competency
            var existingFrameWork = FrameworkManagerContext.GetFrameworkTemplateById(existingCompetency.Framework);

            //get the parent competency for existing competency
            var parentCompetency = GetParentCompetency(parentId, newFrameworkId);

            //Save a competency
            var newCompetency = CreateNewCompetencyFromExisting(existingCompetency, parentCompetency, newFrameworkId, (existingCompetency.RelationshipId ?? existingCompetency.Id).GetValueOrDefault());

            //Created assocated activity criteria for the competency
            CreateAssessmentCriteriaForAllLevels(existingFrameWork, existingCompetency, newCompetency, existingFrameWork.MinLevel ?? 0, existingFrameWork.MaxLevel ?? 4);

            //Create evidence items
            var existingEvs = EvidenceManagerContext.GetAllEvidenceItemsByPrimaryObjectIdandBySecondaryObjectId(existingCompetency.Id.GetValueOrDefault(), existingCompetency.Framework, true).ToList();
            var newEvs = CopyEvidenceItemsToNewCompetency(existingEvs, newCompetency, new Guid(newFrameworkId));
            // check parent evidence
            if (newEvs == null)
            {
                // Parent evidence is looked at only when the existing competency's own evidence
                // copy returned null. An empty or missing source list gives null, which runs
                // this step. The walk goes up from the existing competency's parent in the source
                // framework, and the copies are attached to the new competency.
                if (existingCompetency.ParentId != null)
                {
                    var parentEvidence = ParentEvidence(existingCompetency.ParentId.Value, newCompetency.Id.GetValueOrDefault(), existingCompetency.Framework, new Guid(newFrameworkId));

                    // When no ancestor had evidence, the items of every top-level competency of
                    // the source framework are copied onto the new competency instead.
                    if (!parentEvidence)
                    {
                        CreateEvidenceFromParentCompetency(existingCompetency, newCompetency, new Guid(newFrameworkId));
                    }
                }
            }

            //Create target Criteria
            var copyTargetCriteria = CopyTargetCriteriaFromExistingCompetency(existingCompetency, newCompetency, new Guid(newFrameworkId));
            // The nearest ancestor's targets are added only when the competency had no own targets
            // to copy.
            var parentTarget = false;
            if (copyTargetCriteria == null)
            {
                if (existingCompetency.ParentId != null)
                {
                    parentTarget = ParentTarget(existingCompetency.ParentId.Value, newCompetency.Id.GetValueOrDefault(), existingCompetency.Framework, new Guid(newFrameworkId));
                }
            }

            return newCompetency;
        }


        /// <summary>
        /// Copy the target criterias of the nearest ancestor competency that has any to the current competency
        /// </summary>
        /// <param name="comptency"></param>
        /// <param name="curComp"></param>
        /// <param name="framework"></param>
        public bool ParentTarget(Guid comptency, Guid curComp, Guid framework, Guid newFramework)
        {
            var result = false;

            // GET Comptency based on id

            var existingCompetency = FrameworkManagerContext.GetCompetencyById(comptency);
            if (existingCompetency != null)
            {
                var targetCtriteria = FrameworkManagerContext.GetTargetCriteriaByCompetencyAndObjectAsList(existingCompetency, framework);

                if (targetCtriteria.Count > 0)
                {
                    foreach (var targetCriteria in targetCtriteria.ToList())
                    {
                        var targetCriteri = new TargetCriteria
                        {
                            CompetencyId = curComp,
                            Target = targetCriteria.Target,
                            ObjectId = newFramework,
                            Updated = DateTime.UtcNow
                        };
                        FrameworkManagerContext.SaveTargetCriteria(targetCriteri);
                    }
                    // Returning here means only the nearest ancestor with criteria is copied.
                    // Higher ancestors are not visited, so targets are never merged from several
                    // levels.
                    return true;
                }


                if (existingCompetency.ParentId != null)
                {
                    // Recursion climbs one ParentId at a time and stops at the first ancestor
                    // whose criteria match the given framework id. It also stops when
                    // GetCompetencyById returns null or the chain ends. A cycle in ParentId values
                    // would recurse without end.
                    result = ParentTarget(existingCompetency.ParentId.Value, curComp, framework, newFramework);
                }
            }


            return result;
        }

        /// <summary>
        /// Copy the evidence items of the nearest ancestor competency that has any to the current competency
        /// </summary>
        /// <param name="comptency"></param>
        /// <param name="curComp"></param>
        /// <param name="framework"></param>
        public bool ParentEvidence(Guid comptency, Guid curComp, Guid framework, Guid newFramework)
        {
            var result = false;

            // GET Comptency based on id

            var existingCompetency = FrameworkManagerContext.GetCompetencyById(comptency);
            if (existingCompetency != null && existingCompetency.Id != null)
            {
                var existingEvs = EvidenceManagerContext.GetAllEvidenceItemsByPrimaryObjectIdandBySecondaryObjectId(existingCompetency.Id.Value, framework, true).ToList();
                if (existingEvs.Count > 0)
                {
                    foreach (var evidenceItem in existingEvs.ToList())
                    {
                        var evidenceItems = new EvidenceItem
                        {
                            PrimaryObjectId = curComp,
                            SecondaryObjectId = newFramework,
                            EvidenceType = evidenceItem.EvidenceType,
                            Active = evidenceItem.Active,
                            Mandatory = evidenceItem.Mandatory,
                            Updated = DateTime.UtcNow
                        };
                        EvidenceManagerContext.SaveEvidenceItem(evidenceItems);
                    }
                    // Returning true tells the caller that the fallback copy from the top-level
                    // competencies is not needed.
                    return true;
                }

                if (existingCompetency.ParentId != null)
                {
                    // The evidence walk follows the same rule as ParentTarget: the nearest
                    // ancestor with items wins, and a null lookup or a missing ParentId ends the
                    // walk with false.
                    result = ParentEvidence(existingCompetency.ParentId.Value, curComp, framework, newFramework);
                }
            }


            return result;
        }
    }
}
