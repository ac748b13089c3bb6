-- Tables of the learning area (SYNEMEX.JALNEBEX.VLE.DAO.MsSQL.StructureDao), on the database of the
-- "defaultDatabase" connection string. Run once: sqlcmd -S 127.0.0.1 -d SYNEMEX -i vle.sql
CREATE TABLE dbo.vle_Structure (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    parentId uniqueidentifier NULL REFERENCES dbo.vle_Structure (id),
    name nvarchar(255) NOT NULL,
    shortDescription nvarchar(500) NULL,
    description nvarchar(max) NULL,
    hasManifest bit NOT NULL,
    ready bit NOT NULL,
    ordinal int NOT NULL,
    dateAdded datetime NOT NULL,
    cost money NOT NULL,
    estimatedDurationMinutes int NULL,
    surveyLink nvarchar(2083) NULL,
    enableIos bit NOT NULL,
    compendleCourseId uniqueidentifier NULL,
    certificateCompletion bit NOT NULL,
    certificateMastery bit NOT NULL,
    certificateText nvarchar(255) NULL,
    certificateShowOrgName bit NOT NULL,
    certificateShowStudentNumber bit NOT NULL,
    thisIsToCertifyCheck bit NOT NULL,
    thisIsToCertifyText nvarchar(60) NULL,
    accreditationCheck bit NOT NULL,
    accreditationText nvarchar(140) NULL,
    authoriserName nvarchar(60) NULL,
    certificateBackgroundPath nvarchar(2083) NULL,
    updatesLearningLog bit NOT NULL,
    learningLogText nvarchar(255) NULL,
    thumbnailId uniqueidentifier NULL,
    accreditationLogoId uniqueidentifier NULL,
    signatureImageId uniqueidentifier NULL
);

-- One row an assignment: to a user (userId) or to a user group (userGroupId).
CREATE TABLE dbo.vle_StructureAssignment (
    structureId uniqueidentifier NOT NULL REFERENCES dbo.vle_Structure (id),
    userId uniqueidentifier NULL,
    userGroupId uniqueidentifier NULL
);

-- What the learning management side records for a learner in a SCO (SCORM 1.2 lesson_status
-- vocabulary; timeSpent in seconds); userId NULL for the anonymous runs of a verification.
CREATE TABLE dbo.vle_ScoEntry (
    structureId uniqueidentifier NOT NULL REFERENCES dbo.vle_Structure (id),
    scoId nvarchar(255) NOT NULL,
    userId uniqueidentifier NULL,
    lessonStatus nvarchar(20) NOT NULL,
    timeSpent decimal(18, 2) NOT NULL,
    started datetime NOT NULL,
    updated datetime NOT NULL
);

CREATE TABLE dbo.vle_Resource (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    fileName nvarchar(255) NOT NULL,
    data varbinary(max) NOT NULL
);

CREATE TABLE dbo.vle_Certificate (
    structureId uniqueidentifier NOT NULL REFERENCES dbo.vle_Structure (id),
    userId uniqueidentifier NOT NULL,
    resourceId uniqueidentifier NOT NULL REFERENCES dbo.vle_Resource (id),
    PRIMARY KEY (structureId, userId)
);
