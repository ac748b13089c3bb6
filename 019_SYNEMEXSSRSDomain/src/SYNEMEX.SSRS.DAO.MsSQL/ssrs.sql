-- Tables of the stored report definitions and their servers (SYNEMEX.SSRS.DAO.MsSQL.SsrsDao), on
-- the database of the "defaultDatabase" connection string. Run once: sqlcmd -S 127.0.0.1 -d SYNEMEX -i ssrs.sql
CREATE TABLE dbo.tbl_ssrsServers (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    name nvarchar(50) NOT NULL,
    url nvarchar(250) NOT NULL,
    folder nvarchar(250) NULL,
    userName nvarchar(100) NULL,
    password nvarchar(100) NULL,
    domain nvarchar(100) NULL
);
CREATE TABLE dbo.tbl_ssrsReports (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    name nvarchar(50) NOT NULL,
    description nvarchar(500) NULL,
    cssStyle nvarchar(50) NULL,
    reportType nvarchar(100) NOT NULL,
    remoteId nvarchar(100) NULL,
    modifiedDate datetime NOT NULL,
    persistentProperty nvarchar(max) NULL,
    parameterOption int NOT NULL,
    visible bit NOT NULL,
    showToolbar bit NOT NULL,
    ssrsServerID uniqueidentifier NULL REFERENCES dbo.tbl_ssrsServers (id)
);
