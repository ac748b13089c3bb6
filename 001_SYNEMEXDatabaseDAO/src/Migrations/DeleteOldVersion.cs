/*
 * Moves data out of nine older tables into their ef_-prefixed counterparts in one raw SQL batch,
 * then drops the older tables. Up does all the work through a single Sql call, and Down is empty.
 * Row Ids are carried over unchanged. Audit columns that the old tables lack are filled in during
 * the copy rather than taken from a source column.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeleteOldVersion : DbMigration
    {
        /// <summary>
        /// The whole batch is wrapped in an IF EXISTS test on dbo.ApplicationTemplates alone. On a
        /// database where that table is already gone, the batch does nothing and the migration
        /// still counts as applied. The other eight source tables are not checked separately.
        /// </summary>
        public override void Up()
        {
            // Every INSERT runs before any DROP, because the last insert reads both
            // ApplicationObjects and OrganisationApplicationConfigurations. ApplicationObjects is
            // split two ways. Rows whose ObjectId matches an aspnet_Users.UserId go to
            // ef_ApplicationObject. Rows whose ObjectId matches an ef_Organisation.Id become
            // ef_OrganisationApplicationConfiguration rows. A row matching neither is copied
            // nowhere. The organisation query uses DISTINCT and a left outer join, so an
            // organisation linked to one application twice yields a single row, with SignInPath
            // NULL when no old configuration row matches. Where the old table has no CreatedOn,
            // GETDATE() supplies it.
            Sql(@"
IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ApplicationTemplates]') AND type in (N'U'))
BEGIN

INSERT INTO [dbo].[ef_ApplicationTemplate]
           ([Id]
           ,[Name]
           ,[Description]
           ,[Url]
           ,[ApplicationId]
           ,[Author]
           ,[Created]
           ,[Updated]
           ,[EmailAddress]
           ,[RegistrationEmailSubject]
           ,[RegistrationEmailTemplate]
           ,[ProviderRegistrationEmailTemplate]
           ,[CssLocation]
           ,[FooterText]
           ,[CreatedOn]
           ,[CreatedBy]
           )
SELECT [Id]
      ,[Name]
      ,[Description]
      ,[Url]
      ,[ApplicationId]
      ,[Author]
      ,[Created]
      ,[Updated]
      ,[EmailAddress]
      ,[RegistrationEmailSubject]
      ,[RegistrationEmailTemplate]
      ,[ProviderRegistrationEmailTemplate]
      ,[CssLocation]
      ,[FooterText]
      ,GETDATE()
      ,'00000000-0000-0000-0000-000000000000'
  FROM [dbo].[ApplicationTemplates]
   
INSERT INTO [dbo].[ef_FeatureTemplate]
           ([Id]
           ,[Name]
           ,[Description]
           ,[Author]
           ,[Created]
           ,[Updated]
           ,[CreatedOn]
           ,[CreatedBy]
           )
SELECT [Id]
      ,[Name]
      ,[Description]
      ,[Author]
      ,[Created]
      ,[Updated]
      ,GETDATE()
      ,'00000000-0000-0000-0000-000000000000'
  FROM [dbo].[FeatureTemplates]

INSERT INTO [dbo].[ef_FeatureAttribute]
           ([Id]
           ,[AttributeName]
           ,[FeatureId]
           ,[Default]
           ,[CreatedOn]
           ,[LastModified])
SELECT [Id]
      ,[AttributeName]
      ,[FeatureId]
      ,[Default]
      ,[CreatedOn]
      ,[LastModified]      
  FROM [dbo].[FeatureAttributes]

INSERT INTO [dbo].[ef_ApplicationFeature]
           ([Id]
           ,[FeatureId]
           ,[ApplicationId]
           ,[CreatedOn]
           ,[CreatedBy]
           ,[LastModified]
           ,[LastModifiedBy]
           )
SELECT [Id]
      ,[FeatureId]
      ,[ApplicationId]
      ,[CreatedOn]      
      ,'00000000-0000-0000-0000-000000000000'
      ,[LastModified]
      ,'00000000-0000-0000-0000-000000000000'
  FROM [dbo].[ApplicationFeatures]

INSERT INTO [dbo].[ef_ApplicationObject]
           ([Id]
           ,[ObjectId]
           ,[ApplicationId]
           ,[CreatedOn]
           ,[CreatedBy]
           )
SELECT [Id]
      ,[ObjectId]
      ,au.[ApplicationId]
      ,GETDATE()
      ,'00000000-0000-0000-0000-000000000000'
  FROM [dbo].[ApplicationObjects] as au
  inner join dbo.aspnet_Users as u on u.UserId = au.ObjectId

INSERT INTO [dbo].[ef_OrganisationLicence]
           ([Id]
           ,[OrganisationId]
           ,[FeatureId]
           ,[ApplicationId]
           ,[AttributeId]
           ,[Default]
           ,[CreatedBy]
           ,[CreatedOn]
           ,[LastModified]
           ,[LastModifiedBy]          
           )
SELECT  [Id]
      ,[OrganisationId]
      ,[FeatureId]
      ,[ApplicationId]
      ,[AttributeId]
      ,[Default]
      ,'00000000-0000-0000-0000-000000000000'
      ,[CreatedOn]      
      ,[LastModified]
       ,'00000000-0000-0000-0000-000000000000'
  FROM [dbo].[OrganisationLicences]

INSERT INTO [dbo].[ef_UserLicence]
           ([Id]
           ,[UserId]
           ,[FeatureId]
           ,[AttributeId]
           ,[ApplicationId]
           ,[Default]
           ,[CreatedBy]
           ,[CreatedOn]
           ,[LastModifiedBy]
           ,[LastModified]           
           )
SELECT [Id]
      ,[UserId]
      ,[FeatureId]
      ,[AttributeId]
      ,[ApplicationId]
      ,[Default]
      ,'00000000-0000-0000-0000-000000000000'
      ,[CreatedOn]
      ,'00000000-0000-0000-0000-000000000000'
      ,[LastModified]     
  FROM [dbo].[UserLicences]

INSERT INTO [dbo].[ef_OrganisationValidEmailDomain]
           ([Id]
           ,[OrganisationId]
           ,[EmailDomain])
SELECT [Id]
      ,[OrganisationId]
      ,[EmailDomain]
  FROM [dbo].[OrganisationValidEmailDomains]

INSERT INTO [dbo].[ef_OrganisationApplicationConfiguration]
           ([OrganisationId]
           ,[ApplicationId]
           ,[SignInPath])
SELECT distinct u.Id
      ,au.[ApplicationId]
      ,oac.[SignInPath]  
  FROM [dbo].[ApplicationObjects] as au
  inner join ef_Organisation as u on u.Id = au.ObjectId
  left outer join dbo.OrganisationApplicationConfigurations as oac on u.Id = oac.OrganisationId and oac.[ApplicationId] = au.[ApplicationId]

DROP TABLE [dbo].[UserLicences]
DROP TABLE [dbo].[OrganisationLicences]
DROP TABLE [dbo].[OrganisationApplicationConfigurations]
DROP TABLE [dbo].[OrganisationValidEmailDomains]
DROP TABLE [dbo].[ApplicationFeatures]
DROP TABLE [dbo].[ApplicationObjects]
DROP TABLE [dbo].[FeatureAttributes]
DROP TABLE [dbo].[FeatureTemplates]
DROP TABLE [dbo].[ApplicationTemplates]
END
");
        }
        
        /// <summary>
        /// Down is empty, so rolling back past this migration neither recreates the dropped tables
        /// nor removes the rows copied into the ef_ tables. Any undo has to be written by hand.
        /// </summary>
        public override void Down()
        {
        }
    }
}
