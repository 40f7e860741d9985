-- SQLite schema of ROSEDBCommonEntities: run once on a new database file.
CREATE TABLE "t100SecurityUserTypes" (
    "UserTypesID" INTEGER PRIMARY KEY,
    "UserID" int NOT NULL,
    "UserTypeID" int NOT NULL,
    "PositionID" int NOT NULL,
    "DateIn" datetime NOT NULL,
    "DateUpDate" datetime
);
CREATE TABLE "VPrimaveraProjects" (
    "ID" int PRIMARY KEY,
    "Name" nvarchar
);
CREATE TABLE "t100SecurityUsersOfProject" (
    "ProjectUserID" INTEGER PRIMARY KEY,
    "UserID" int NOT NULL,
    "ProjectID" uniqueidentifier NOT NULL,
    "PositionID" int NOT NULL,
    "DateIn" datetime NOT NULL,
    "DateUpDate" datetime,
    "UserTypeID" int,
    "ApprovedNumber" int,
    "IsConnected" bit
);
CREATE TABLE "t100SecurityPosition" (
    "PositionID" int PRIMARY KEY,
    "Position" nvarchar,
    "DateIn" datetime NOT NULL,
    "DateUpDate" datetime,
    "IsProjectized" bit,
    "NoneProjectize" bit,
    "ParentID" int
);
CREATE TABLE "TSettings" (
    "ID" int PRIMARY KEY
);
CREATE TABLE "t0001CustomerType" (
    "CustomerTypeID" uniqueidentifier PRIMARY KEY,
    "ID" tinyint NOT NULL,
    "CustomerType" nvarchar,
    "DateIn" datetime NOT NULL,
    "DateUpdate" datetime,
    "Description" nvarchar
);
CREATE TABLE "t0002Customers" (
    "CustomerID" uniqueidentifier PRIMARY KEY,
    "ID" int NOT NULL,
    "ContactName" nvarchar,
    "Name" nvarchar,
    "Address" nvarchar,
    "Tel" nvarchar,
    "Fax" nvarchar,
    "Logo" blob,
    "CustomerTypeID" uniqueidentifier NOT NULL,
    "DateIn" datetime NOT NULL,
    "DateUpdate" datetime,
    "CityID" integer,
    "UserID" int
);
CREATE TABLE "t0001ProjectCustomers" (
    "ProjectCustomerID" uniqueidentifier PRIMARY KEY,
    "ID" int NOT NULL,
    "CustomerID" uniqueidentifier NOT NULL,
    "ProjectID" uniqueidentifier NOT NULL,
    "DateIn" datetime NOT NULL,
    "DateUpdate" datetime,
    "TransmittalName" nvarchar,
    "BasicTransmittal" nvarchar
);
CREATE TABLE "t100SecurityUsers" (
    "UserID" INTEGER PRIMARY KEY,
    "UserName" nvarchar,
    "Password" nvarchar,
    "PersonelCode" nvarchar,
    "LastName" nvarchar,
    "FirstName" nvarchar,
    "PersianLastName" nvarchar,
    "PersianFirstName" nvarchar,
    "IsMan" bit,
    "SexID" int,
    "Phone" nvarchar,
    "CellPhone" nvarchar,
    "ExtensionNo" nvarchar,
    "StartJob" datetime,
    "CompanyEmail" nvarchar,
    "PersonalEmail" nvarchar,
    "Address" nvarchar,
    "Image" nvarchar,
    "Pic" blob,
    "PicName" nvarchar,
    "PicSize" int,
    "PicContentType" nvarchar,
    "Enable" bit NOT NULL,
    "HisUserName" nvarchar,
    "HisPassword" nvarchar,
    "IsChangedUserPassword" bit,
    "NoMandateTimesheet" bit NOT NULL
);
CREATE TABLE "t100SecutityUserType" (
    "UserTypeID" int PRIMARY KEY,
    "Parent" int,
    "UserTypeName" nvarchar,
    "TypeID" int NOT NULL,
    "DateIn" datetime NOT NULL,
    "DateUpDate" datetime,
    "Disable" bit NOT NULL,
    "ProjectID" uniqueidentifier,
    "Code" nvarchar
);
CREATE TABLE "t0001Projects" (
    "ProjectID" uniqueidentifier PRIMARY KEY,
    "ID" int NOT NULL,
    "ProjectName" nvarchar,
    "ProjectP3ID" int,
    "FormatID" uniqueidentifier NOT NULL,
    "DateIn" datetime NOT NULL,
    "DateUpdate" datetime,
    "UserID" int NOT NULL,
    "TransmittalName" nvarchar,
    "IsActive" bit NOT NULL,
    "RuleID" int,
    "ConvertTRDateToShamsi" bit,
    "IsTender" bit NOT NULL,
    "IsFeasibility" bit NOT NULL,
    "EstimationTypeID" int,
    "SecondProjectP3ID" int,
    "SMSCode" nvarchar,
    "BarsaProjectID" int,
    "IsProcurement" bit NOT NULL,
    "RevisionPrefix" nvarchar,
    "DataCenterPath" nvarchar,
    "ReportProjectTitle" nvarchar,
    "ReportContractNo" nvarchar,
    "SenederLogo" nvarchar,
    "RecieverLogo" nvarchar,
    "ParentID" uniqueidentifier
);
