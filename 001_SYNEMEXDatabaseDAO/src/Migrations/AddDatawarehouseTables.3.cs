/*
 * Defines an Entity Framework 6 code-first migration that builds data-warehouse tables in the DWH
 * schema: dimension tables for dates, times, control procedure images, control types, areas,
 * control details and users, and fact tables for process images, control samples, sample reports
 * and report results. Up creates all eleven tables with their columns and primary keys. Down drops
 * the same eleven in the reverse order of creation, so rolling back removes every table it added
 * along with its rows. No foreign keys or secondary indexes are declared, so each table can be
 * loaded independently of the others.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddDatawarehouseTables : DbMigration
    {
        /// <summary>
        /// Runs when the database is updated to this migration. Apart from the Id of
        /// Fact_RefertazioneRisultati, every key column is a non-nullable int or string with no
        /// identity. Whatever loads these tables must supply those key values itself, and inserting
        /// a duplicate key fails.
        /// </summary>
        public override void Up()
        {
            // DateValue and DateTimeValue are both required datetime columns, while the two format
            // strings may be null.
            CreateTable(
                "DWH.DimDate",
                c => new
                    {
                        DateID = c.Int(nullable: false),
                        DateFormatValue = c.String(),
                        DateLongFormatValue = c.String(),
                        DateValue = c.DateTime(nullable: false),
                        DateTimeValue = c.DateTime(nullable: false),
                        Year = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DateID);
            
            // Hour is nullable, so a DimTime row can hold only its TimeID and a format string.
            CreateTable(
                "DWH.DimTime",
                c => new
                    {
                        TimeID = c.Int(nullable: false),
                        TimeFormatValue = c.String(),
                        Hour = c.Int(),
                    })
                .PrimaryKey(t => t.TimeID);
            
            // IdIdentificazioneControllo is a nullable Guid and IdUtenteCreatore a nullable int,
            // so an image fact can be stored without either reference.
            CreateTable(
                "DWH.Fact_ControlProcessImage",
                c => new
                    {
                        ControlProcessImageId = c.Int(nullable: false),
                        DenominazioneImmagine = c.String(),
                        CreationDate = c.DateTime(nullable: false),
                        Active = c.Boolean(nullable: false),
                        IdIdentificazioneControllo = c.Guid(),
                        IdUtenteCreatore = c.Int(),
                    })
                .PrimaryKey(t => t.ControlProcessImageId);
            
            // Shares its key column name with Fact_ControlProcessImage, but no constraint ties the
            // two tables together. ImageWidth and ImageHeight come from c.Double, and UpdateDate
            // is the only nullable date.
            CreateTable(
                "DWH.DimControlProcedureImage",
                c => new
                    {
                        ControlProcessImageId = c.Int(nullable: false),
                        CDAReportTypeId = c.Int(nullable: false),
                        ImageGuid = c.Guid(nullable: false),
                        ProcessGuid = c.Guid(nullable: false),
                        CreationDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(),
                        ImageWidth = c.Double(nullable: false),
                        ImageHeight = c.Double(nullable: false),
                        DenominazioneImmagine = c.String(),
                        ReportType = c.String(),
                        ReplaceImage = c.Boolean(nullable: false),
                        CreateFilter = c.Boolean(nullable: false),
                        ImagePath = c.String(),
                        NumberOfPages = c.Int(nullable: false),
                        Landscape = c.Boolean(nullable: false),
                        Printable = c.Boolean(nullable: false),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ControlProcessImageId);
            
            // Icon is declared with c.Single, a real number column rather than text; TypeName is
            // required and capped at 100 characters.
            CreateTable(
                "DWH.DimControlType",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        ControlTypeCode = c.Int(nullable: false),
                        TypeName = c.String(nullable: false, maxLength: 100),
                        Icon = c.Single(nullable: false),
                        OutputFormat = c.String(),
                        SortOrder = c.Int(nullable: false),
                        TopClient = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The key is CodiceArea, not Id, so two areas may share an Id but not a code. The
            // string key gets a maxLength of 100 because SQL Server cannot use an nvarchar(max)
            // column in a primary key.
            CreateTable(
                "DWH.DimArea",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        CodiceArea = c.String(nullable: false, maxLength: 100),
                        Nome = c.String(nullable: false, maxLength: 100),
                        Stabilimento = c.String(maxLength: 255),
                        TopClient = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CodiceArea);
            
            // CodiceArea has the same type as DimArea's key, a required string of up to 100
            // characters, but no foreign key links them. Tolerance is a real, and both Boolean
            // flags are required.
            CreateTable(
                "DWH.DimDetailControl",
                c => new
                    {
                        DetailControlID = c.Int(nullable: false),
                        CodiceArea = c.String(nullable: false, maxLength: 100),
                        Brand = c.String(nullable: false, maxLength: 100),
                        ProductionDescription = c.String(maxLength: 255),
                        ProductionLineNumber = c.Int(nullable: false),
                        Packaging = c.String(),
                        EQP = c.Int(nullable: false),
                        EQP2 = c.Int(nullable: false),
                        NotConforming = c.Int(nullable: false),
                        Tolerance = c.Single(nullable: false),
                        BlockControl = c.Boolean(nullable: false),
                        EQPChange = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.DetailControlID);
            
            // Username, Password and Salt are all required strings capped at 100 characters;
            // SogliaTolleranza is a real value.
            CreateTable(
                "DWH.DimUser",
                c => new
                    {
                        IdUtente = c.Int(nullable: false),
                        Username = c.String(nullable: false, maxLength: 100),
                        Password = c.String(nullable: false, maxLength: 100),
                        Salt = c.String(nullable: false, maxLength: 100),
                        SogliaTolleranza = c.Single(nullable: false),
                        VerificaCampioniAbilitata = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.IdUtente);
            
            // IdUtenteChiusuraPending and IdUserRoleChiusuraPending are required strings of up to
            // 100 characters rather than integers, and NumeroOrdineProduzione is the only nullable
            // column.
            CreateTable(
                "DWH.Fact_ControlSample",
                c => new
                    {
                        IdControlloStage = c.Int(nullable: false),
                        IdUtenteChiusuraPending = c.String(nullable: false, maxLength: 100),
                        IdUserRoleChiusuraPending = c.String(nullable: false, maxLength: 100),
                        CodiceArea = c.String(nullable: false, maxLength: 100),
                        Eqp = c.Int(nullable: false),
                        NumeroOrdineProduzione = c.String(),
                        StatoFinale = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdControlloStage);
            
            // Valore is forced to the ntext store type instead of the default string type.
            // Idreferta is the key, so each value appears at most once here, unlike IdReferta in
            // the results table below.
            CreateTable(
                "DWH.Fact_RefertazioneCampione",
                c => new
                    {
                        Idreferta = c.Int(nullable: false),
                        IdCampioneDiProdotto = c.Int(nullable: false),
                        CodiceArea = c.String(nullable: false, maxLength: 100),
                        UtenteRefertante = c.String(nullable: false, maxLength: 100),
                        RuoloUtenteRefertante = c.String(nullable: false, maxLength: 100),
                        Tolerance = c.Single(nullable: false),
                        Conforme = c.Boolean(nullable: false),
                        Valore = c.String(storeType: "ntext"),
                    })
                .PrimaryKey(t => t.Idreferta);
            
            // Id is generated by the database on insert and is the primary key, so an IdReferta
            // can appear in more than one row.
            CreateTable(
                "DWH.Fact_RefertazioneRisultati",
                c => new
                    {
                        IdReferta = c.Int(nullable: false),
                        IdProcesso = c.Int(nullable: false),
                        IdAttributo = c.Int(nullable: false),
                        Id = c.Int(nullable: false, identity: true),
                        CodiceLineaNumero = c.Int(),
                        PlcCodiceLineaNumero = c.Int(),
                        Eqp = c.Int(nullable: false),
                        Eqp2 = c.Int(),
                        DwhReportSection = c.String(),
                        DwhReportTitle = c.String(),
                        DwhRow = c.Int(),
                        DwhReportStaticValue = c.String(),
                        AttributeUiTileName = c.String(),
                        AttributeRefertaValue = c.String(),
                        AttributeValueBackgroundColor = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Runs when the database is rolled back past this migration. It only drops tables, so any
        /// data loaded into them is lost.
        /// </summary>
        public override void Down()
        {
            // Drops the tables in the reverse of their creation order in Up. With no foreign keys
            // declared between them, the order is not forced by constraints.
            DropTable("DWH.Fact_RefertazioneRisultati");
            DropTable("DWH.Fact_RefertazioneCampione");
            DropTable("DWH.Fact_ControlSample");
            DropTable("DWH.DimUser");
            DropTable("DWH.DimDetailControl");
            DropTable("DWH.DimArea");
            DropTable("DWH.DimControlType");
            DropTable("DWH.DimControlProcedureImage");
            DropTable("DWH.Fact_ControlProcessImage");
            DropTable("DWH.DimTime");
            DropTable("DWH.DimDate");
        }
    }
}
