#pragma warning disable CS1591, CS0108, CS0114

namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class MigrateLTIConnectionData : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(MigrateLTIConnectionData));
        
        string IMigrationMetadata.Id
        {
            get { return "201802261012189_MigrateLTIConnectionData"; }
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
            Sql(@"
set xact_abort on
BEGIN TRAN

select count(1) from [ef_LtiPairing]

INSERT INTO [dbo].[ef_Connection] ([ProviderType],[Name],[Description],[Ordinal],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy],[IsReadOnly],[IsPasswordIntercept],[VisibleOnLoginScreen])
SELECT 
7 as [ProviderType], c.[HostUrl] as [Name], c.[Id] as [Description], 0 as [Ordinal], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy],
0 as [IsReadOnly], 0 as [IsPasswordIntercept], 0 as [VisibleOnLoginScreen]
FROM [dbo].[ef_LtiPairing] as c

select * from [dbo].[ef_Connection]
where [Description] in (select [Id] from [ef_LtiPairing])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'LtiHostDomain' as ConnectionPropertyName, lc.[HostUrl] as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiPairing] as lc on c.Description = lc.Id
where [Description] in (select [Id] from [ef_LtiPairing])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'ConsumerKey' as ConnectionPropertyName, lc.[ConsumerKey] as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiPairing] as lc on c.Description = lc.Id
where [Description] in (select [Id] from [ef_LtiPairing])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'SharedSecret' as ConnectionPropertyName, lc.[SharedSecret] as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiPairing] as lc on c.Description = lc.Id
where [Description] in (select [Id] from [ef_LtiPairing])

INSERT INTO [dbo].[ef_ConnectionProperty] ([ConnectionId],[ConnectionPropertyName],[Data],[CreatedBy],[CreatedOn],[LastModified],[LastModifiedBy] )
select c.Id as [ConnectionId], 'ConfigUrl' as ConnectionPropertyName, lc.[ConfigUrl] as [Data], c.[CreatedBy], c.[CreatedOn], c.[LastModified], c.[LastModifiedBy] 
from [dbo].[ef_Connection] as c
INNER JOIN [ef_LtiPairing] as lc on c.Description = lc.Id
where [Description] in (select [Id] from [ef_LtiPairing])

SELECT count(1) from [ef_ConnectionProperty] as cp
INNER JOIN [ef_Connection] as c on c.Id = cp.ConnectionId
where [Description] in (select [Id] from [ef_LtiPairing])

INSERT INTO [dbo].[ef_ConnectionUser] ([ConnectionId]
           ,[UserId]                             
           ,[ConnectionUserId]
           ,[OrganisationId]
           ,[Status]
           ,[AuthenticationString]
           ,[AuthType]
           ,[CreatedBy]
           ,[CreatedOn]
           ,[LastModified]
           ,[LastModifiedBy]
           ,[DeletedOn]
           ,[DeletedBy])
SELECT c.Id as ConnectionId, luc.UserId, luc.[LtiUserId] as [ConnectionUserId], luc.[OrgConnectionId] as [OrganisationId], luc.[Status] as [Status],
luc.[AuthenticationString] as [AuthenticationString], luc.[AuthenticationType] as [AuthType], luc.[CreatedBy], luc.[CreatedOn], luc.[LastModified], luc.[LastModifiedBy],luc.[DeletedOn], luc.[DeletedBy]
from [dbo].[ef_LtiUserConnection] as luc
INNER JOIN [ef_LtiPairing] as lp on  REPLACE(REPLACE(COALESCE(luc.[LtiHostDomain],luc.[LtiHostUri]), 'https://', ''), '/', '') =  REPLACE(REPLACE(lp.[HostUrl], 'https://', ''), '/', '')
INNER JOIN [dbo].[ef_Connection] as c on c.Description = lp.Id
where [Description] in (select [Id] from [ef_LtiPairing])

DELETE FROM [ef_LtiUserConnection]
DELETE FROM [ef_LtiPairing]

COMMIT
");
        }
        
        public override void Down()
        {
        }
    }
}
#pragma warning restore CS1591, CS0108, CS0114
