/*
 * Reshapes the ef_APILog table. Up adds four varchar ControllerToken columns and two Unicode
 * request and response token columns, switches six existing string columns to non-Unicode with
 * fixed maximum lengths, and drops DataTokens. Down undoes each step in mirror order: it re-adds
 * DataTokens, restores the old column types, then drops the new columns.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AlterAPILog2 : DbMigration
    {
        public override void Up()
        {
            // unicode: false maps these to varchar(50) on SQL Server, one byte per character;
            // RequestToken1 and ResponseToken1 below keep the default Unicode type.
            AddColumn("dbo.ef_APILog", "ControllerToken1", c => c.String(maxLength: 50, unicode: false));
            AddColumn("dbo.ef_APILog", "ControllerToken2", c => c.String(maxLength: 50, unicode: false));
            AddColumn("dbo.ef_APILog", "ControllerToken3", c => c.String(maxLength: 50, unicode: false));
            AddColumn("dbo.ef_APILog", "ControllerToken4", c => c.String(maxLength: 50, unicode: false));
            AddColumn("dbo.ef_APILog", "RequestToken1", c => c.String(maxLength: 50));
            AddColumn("dbo.ef_APILog", "ResponseToken1", c => c.String(maxLength: 50));
            // Down restores URI with no length, so before this step it was unbounded; 2083 is now
            // its cap, and stored values longer than that would not fit.
            AlterColumn("dbo.ef_APILog", "URI", c => c.String(maxLength: 2083, unicode: false));
            AlterColumn("dbo.ef_APILog", "Controller", c => c.String(maxLength: 255, unicode: false));
            AlterColumn("dbo.ef_APILog", "Authorization", c => c.String(maxLength: 100, unicode: false));
            AlterColumn("dbo.ef_APILog", "Method", c => c.String(maxLength: 20, unicode: false));
            AlterColumn("dbo.ef_APILog", "ClientIp", c => c.String(maxLength: 45, unicode: false));
            AlterColumn("dbo.ef_APILog", "DeveloperKey", c => c.String(maxLength: 36, unicode: false));
            // Any values held in DataTokens are lost once this runs; Down re-adds the column
            // empty.
            DropColumn("dbo.ef_APILog", "DataTokens");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_APILog", "DataTokens", c => c.String());
            AlterColumn("dbo.ef_APILog", "DeveloperKey", c => c.String(maxLength: 100));
            AlterColumn("dbo.ef_APILog", "ClientIp", c => c.String(maxLength: 45));
            AlterColumn("dbo.ef_APILog", "Method", c => c.String(maxLength: 20));
            AlterColumn("dbo.ef_APILog", "Authorization", c => c.String(maxLength: 100));
            AlterColumn("dbo.ef_APILog", "Controller", c => c.String(maxLength: 255));
            AlterColumn("dbo.ef_APILog", "URI", c => c.String());
            DropColumn("dbo.ef_APILog", "ResponseToken1");
            DropColumn("dbo.ef_APILog", "RequestToken1");
            DropColumn("dbo.ef_APILog", "ControllerToken4");
            DropColumn("dbo.ef_APILog", "ControllerToken3");
            DropColumn("dbo.ef_APILog", "ControllerToken2");
            DropColumn("dbo.ef_APILog", "ControllerToken1");
        }
    }
}
