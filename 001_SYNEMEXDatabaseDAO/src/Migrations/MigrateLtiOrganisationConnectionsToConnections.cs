namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class MigrateLtiOrganisationConnectionsToConnections : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(MigrateLtiOrganisationConnectionsToConnections));
        
        string IMigrationMetadata.Id
        {
            get { return "201802261319374_MigrateLtiOrganisationConnectionsToConnections"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            this.Sql(@"
set xact_abort on
BEGIN TRAN

select count(1) from [ef_LtiOrganisationConnection]

INSERT INTO [dbo].[ef_Connection] ([ProviderType],[Name],[Description],[Ordinal],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy],[IsReadOnly],[IsPasswordIntercept],[VisibleOnLoginScreen])
SELECT 
case 
  when c.[ConnectionType] = 0 then 0
  when c.[ConnectionType] = 1 then 7
  when c.[ConnectionType] = 2 then 8
end as [ProviderType], c.[ConnectionName] as [Name], c.[Id] as [Description], 0 as [Ordinal], '00000000-0000-0000-0000-000000000000' as [CreatedBy], c.[DateCreated] as [CreatedOn], 
c.[DateUpdated] as [LastModified], '00000000-0000-0000-0000-000000000000' as [LastModifiedBy], 0 as [IsReadOnly], 0 as [IsPasswordIntercept], 0 as [VisibleOnLoginScreen]
FROM [dbo].[ef_LtiOrganisationConnection] as c

select * from [dbo].[ef_Connection]
where [Description] in (select [Id] from [ef_LtiOrganisationConnection])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'ConnectionCode' as ConnectionPropertyName, lc.ConnectionCode as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiOrganisationConnection] as lc on c.Description = lc.Id
where [Description] in (select [Id] from [ef_LtiOrganisationConnection])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'ClientId' as ConnectionPropertyName, lc.[PrimaryKey] as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiOrganisationConnection] as lc on c.Description = lc.Id
where lc.ConnectionType = 1
and [Description] in (select [Id] from [ef_LtiOrganisationConnection])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'SecretKey' as ConnectionPropertyName, lc.[SecondaryKey] as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiOrganisationConnection] as lc on c.Description = lc.Id
where [Description] in (select [Id] from [ef_LtiOrganisationConnection])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'SystemUrl' as ConnectionPropertyName, lc.[SystemUrl] as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiOrganisationConnection] as lc on c.Description = lc.Id
where lc.ConnectionType = 1
and [Description] in (select [Id] from [ef_LtiOrganisationConnection])

SELECT count(1) from [ef_ConnectionProperty] as cp
INNER JOIN [ef_Connection] as c on c.Id = cp.ConnectionId
where [Description] in (select [Id] from [ef_LtiOrganisationConnection])

INSERT INTO [dbo].[ef_ConnectionOrganisation] ([ConnectionId],[OrganisationId],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
SELECT c.Id as [ConnectionId], lc.[OrganisationId], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiOrganisationConnection] as lc on c.Description = lc.Id
where [Description] in (select [Id] from [ef_LtiOrganisationConnection])

update t1
SET t1.[OrgConnectionId] = t2.Id
FROM [dbo].[ef_LtiOrganisationConnectionSyncHistory] as t1
INNER JOIN [dbo].[ef_Connection] as t2 on t1.[OrgConnectionId] = t2.Description
where t2.[Description] in (select [Id] from [ef_LtiOrganisationConnection])

delete from [ef_LtiOrganisationConnection]

COMMIT
");
        }
        
        public override void Down()
        {
        }
    }
}
