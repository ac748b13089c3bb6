namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class AddDatawarehouseTables : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDatawarehouseTables));
        
        string IMigrationMetadata.Id
        {
            get { return "201708130638215_AddDatawarehouseTables"; }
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
            CreateTable(
                "dbo.Geographies",
                c => new
                    {
                        Geography_ID = c.Int(nullable: false, identity: true),
                        GeographyNameGrouped = c.String(nullable: false),
                        GeographyLevel = c.Int(nullable: false),
                        GeographyName = c.String(nullable: false),
                        Geography_ParentID = c.Int(),
                        Inactive = c.Boolean(nullable: false),
                        GeographyCode = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Geography_ID);
            
            CreateTable(
                "dbo.StaffProductGeographyPIVs",
                c => new
                    {
                        StaffProductGeographyPIV_ID = c.Int(nullable: false, identity: true),
                        PresentationType = c.String(nullable: false),
                        MonthlyTotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        GeographyNameGrouped = c.String(nullable: false),
                        CompanyPIL = c.Int(nullable: false),
                        OrganisationStaffPIL = c.Int(nullable: false),
                        JDEProductGroup = c.String(nullable: false),
                        JDECategory = c.String(nullable: false),
                        BrandGroup = c.String(nullable: false),
                        CountryName = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.StaffProductGeographyPIV_ID);
            
            CreateTable(
                "dbo.StaffProductGeographyPIs",
                c => new
                    {
                        StaffProductGeographyPI_ID = c.Int(nullable: false, identity: true),
                        GIV = c.Decimal(precision: 18, scale: 2),
                        CoverVolumesLastCalendarMonth = c.Decimal(precision: 18, scale: 2),
                        PresentationType = c.String(nullable: false),
                        CurrentOrderBalance = c.Decimal(precision: 18, scale: 2),
                        CrossSelling = c.Int(),
                        CompanyPILPercentage = c.Double(nullable: false),
                        CompanyPIL = c.Int(nullable: false),
                        Budget = c.Decimal(precision: 18, scale: 2),
                        Last13MonthsAverage = c.Decimal(precision: 18, scale: 2),
                        Last13MonthsTotal = c.Decimal(precision: 18, scale: 2),
                        Last6MonthsAverage = c.Decimal(precision: 18, scale: 2),
                        Last6MonthsTotal = c.Decimal(precision: 18, scale: 2),
                        LastMonth = c.Decimal(precision: 18, scale: 2),
                        LastMonthMinusOne = c.Decimal(precision: 18, scale: 2),
                        LastMonthMinusTwo = c.Decimal(precision: 18, scale: 2),
                        LastMonthMinusThree = c.Decimal(precision: 18, scale: 2),
                        CJBPHistoric = c.String(),
                        CJBPToPrimaryID = c.String(),
                        Product = c.String(nullable: false),
                        ForecastVolume = c.Decimal(precision: 18, scale: 2),
                        ForecastVolumeMonthLess1 = c.Decimal(precision: 18, scale: 2),
                        ForecastVolumeMonthLess2 = c.Decimal(precision: 18, scale: 2),
                        ForecastVolumePlus1 = c.Decimal(),
                        ForecastVolumePlus2 = c.Decimal(),
                        ForecastValueCurrentMonth = c.Decimal(),
                        ForecastValueMinus1 = c.Decimal(),
                        ForecastValueMinus2 = c.Decimal(),
                        ForecastValuePlus1 = c.Decimal(),
                        ForecastValuePlus2 = c.Decimal(),
                        CurrentMonthForecastAttained = c.Int(),
                        ForecastAttainedMonthLess1 = c.Int(),
                        ForecastAttainedMonthLess2 = c.Int(),
                        ForecastAttainedPlus1 = c.Int(),
                        ForecastAttainedPlus2 = c.Int(),
                        ForecastDisposalsCurrent = c.Int(),
                        LastOrder = c.String(),
                        RecordsetOrderLastMonth = c.Int(nullable: false),
                        CompanyPIL2 = c.String(),
                        OrganisationStaff = c.String(),
                        MaxLastMonth = c.Decimal(precision: 18, scale: 2),
                        MaxLast13Months = c.Decimal(precision: 18, scale: 2),
                        MaxPast6Months = c.Decimal(precision: 18, scale: 2),
                        AverageLast13MonthsPerMonth = c.Decimal(precision: 18, scale: 2),
                        AveragePast6MonthsPerMonth = c.Decimal(precision: 18, scale: 2),
                        OrganisationStaffPIL2 = c.String(),
                        ParentGeographyDecendConcat = c.String(),
                        LastOrderMonthsAgo = c.Int(),
                        DailyForecastGIV = c.Decimal(precision: 18, scale: 2),
                        OrganisationStaffPIL = c.Int(nullable: false),
                        ClosedBalance = c.Decimal(precision: 18, scale: 2),
                        StaffGeographyID = c.Int(nullable: false),
                        GeographyFullyConcatenated = c.String(nullable: false),
                        JDEProductGroup = c.String(nullable: false),
                        JDECategory = c.String(nullable: false),
                        CountryName = c.String(nullable: false),
                        StaffName = c.String(nullable: false),
                        StaffApprovedLevel = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.StaffProductGeographyPI_ID);
            
            CreateTable(
                "dbo.StaffGeographies",
                c => new
                    {
                        StaffGeography_ID = c.Int(nullable: false, identity: true),
                        Staff_ID = c.String(nullable: false),
                        Geography_ID = c.Int(nullable: false),
                        GeographyFullyConcatenated = c.String(),
                        StaffName = c.String(),
                        StaffApprovedLevel = c.Int(nullable: false),
                        Geography_ParentID = c.Int(),
                        GeographyLevel = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.StaffGeography_ID);
            
            CreateTable(
                "dbo.ProductGeographyPIVs",
                c => new
                    {
                        ProductGeographyPIV_ID = c.Int(nullable: false, identity: true),
                        PresentationType = c.String(nullable: false),
                        MonthlyTotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        GeographyName = c.String(nullable: false),
                        JDEProductGroup = c.String(nullable: false),
                        JDECategory = c.String(nullable: false),
                        BrandGroup = c.String(nullable: false),
                        Geography_ParentID = c.Int(),
                        GeographyLevel = c.Int(nullable: false),
                        CountryName = c.String(),
                        GeographyNameGrouped = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.ProductGeographyPIV_ID);
            
            CreateTable(
                "dbo.ProductGeographyPIs",
                c => new
                    {
                        ProductGeographyPI_ID = c.Int(nullable: false, identity: true),
                        GIV = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CoverVolumesLastCalendarMonth = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PresentationType = c.String(nullable: false),
                        CurrentOrderBalance = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CrossSelling = c.Int(),
                        CompanyPILPercentage = c.Double(nullable: false),
                        CompanyPIL = c.Int(nullable: false),
                        Budget = c.Decimal(precision: 18, scale: 2),
                        Last13MonthsAverage = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Last13MonthsTotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Last6MonthsAverage = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Last6MonthsTotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        LastMonth = c.Decimal(nullable: false, precision: 18, scale: 2),
                        LastMonthMinusOne = c.Decimal(nullable: false, precision: 18, scale: 2),
                        LastMonthMinusTwo = c.Decimal(nullable: false, precision: 18, scale: 2),
                        LastMonthMinusThree = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CJBPHistoric = c.String(),
                        CJBPToPrimaryID = c.String(),
                        Product = c.String(nullable: false),
                        ForecastVolume = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ForecastVolumeMonthLess1 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ForecastVolumeMonthLess2 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ForecastVolumePlus1 = c.Decimal(),
                        ForecastVolumePlus2 = c.Decimal(),
                        ForecastValueCurrentMonth = c.Decimal(nullable: false),
                        ForecastValueMinus1 = c.Decimal(nullable: false),
                        ForecastValueMinus2 = c.Decimal(nullable: false),
                        ForecastValuePlus1 = c.Decimal(),
                        ForecastValuePlus2 = c.Decimal(),
                        CurrentMonthForecastAttained = c.Decimal(precision: 18, scale: 2),
                        ForecastAttainedMonthLess1 = c.Decimal(precision: 18, scale: 2),
                        ForecastAttainedMonthLess2 = c.Decimal(precision: 18, scale: 2),
                        ForecastAttainedPlus1 = c.Decimal(),
                        ForecastAttainedPlus2 = c.Decimal(),
                        ForecastDisposalsCurrent = c.Int(),
                        LastOrder = c.DateTime(),
                        RecordsetOrderLastMonth = c.Int(nullable: false),
                        CompanyPIL2 = c.String(),
                        OrganisationStaff = c.String(),
                        MaxLastMonth = c.Decimal(precision: 18, scale: 2),
                        MaxLast13Months = c.Decimal(precision: 18, scale: 2),
                        MaxPast6Months = c.Decimal(precision: 18, scale: 2),
                        AverageLast13MonthsPerMonth = c.Decimal(precision: 18, scale: 2),
                        AveragePast6MonthsPerMonth = c.Decimal(precision: 18, scale: 2),
                        OrganisationStaffPIL = c.Int(nullable: false),
                        OrganisationStaffPIL2 = c.String(),
                        ParentGeographyDecendConcat = c.String(),
                        LastOrderMonthsAgo = c.Int(),
                        DailyForecastGIV = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ClosedBalance = c.Decimal(precision: 18, scale: 2),
                        GeographyID = c.Int(nullable: false),
                        JDEProductGroup = c.String(nullable: false),
                        JDECategory = c.String(nullable: false),
                        CountryName = c.String(nullable: false),
                        GeographyFullyConcatenated = c.String(nullable: false),
                        OrganisationStaffName = c.String(),
                    })
                .PrimaryKey(t => t.ProductGeographyPI_ID);
            
            CreateTable(
                "dbo.Months",
                c => new
                    {
                        Month_ID = c.Int(nullable: false, identity: true),
                        FromPeriod = c.DateTime(nullable: false),
                        ToPeriod = c.DateTime(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        MonthNumber = c.Int(nullable: false),
                        CalendarYear = c.Int(nullable: false),
                        Days = c.Int(nullable: false),
                        CurrentMonth = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Month_ID);
            
            CreateTable(
                "dbo.Products",
                c => new
                    {
                        Product_ID = c.Int(nullable: false, identity: true),
                        Inactive = c.Boolean(nullable: false),
                        GIV = c.Decimal(precision: 18, scale: 2),
                        CoverVolumesLastCalendarMonth = c.Decimal(precision: 18, scale: 2),
                        CareyJacksonGroup = c.String(),
                        CrossSelling = c.Int(),
                        GreenCare = c.Int(),
                        JDECategory = c.String(),
                        JDEProductGroup = c.String(),
                        MDTGroup = c.String(),
                        OneXOne05Litre72Case_ = c.Int(),
                        PrimavaraBarcode = c.String(),
                        PrimavaraCode = c.String(),
                        PrimavaraDescription = c.String(),
                        PrimavaraGroup = c.String(),
                        PrimavaraGroupClass = c.String(),
                        ProductFunction = c.String(),
                        Product_ParentID = c.Int(),
                        ProductType = c.String(),
                        RegulatorCategory = c.String(),
                        TakeOut = c.Int(),
                    })
                .PrimaryKey(t => t.Product_ID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Products");
            DropTable("dbo.Months");
            DropTable("dbo.ProductGeographyPIs");
            DropTable("dbo.ProductGeographyPIVs");
            DropTable("dbo.StaffGeographies");
            DropTable("dbo.StaffProductGeographyPIs");
            DropTable("dbo.StaffProductGeographyPIVs");
            DropTable("dbo.Geographies");
        }
    }
}
