-- FleetManagement 1.2: table changes. Creates, where missing, the tables that the upgrade program reads:
-- battery (Biz.CreateKitNumberMap, DBLayer.GetUnknownBattery) and the view lists [view] and [ViewColumn]
-- (Program.Main saves the custom views from them before the 4.0 rebuild).
IF OBJECT_ID(N'[dbo].[battery]', N'U') IS NULL
CREATE TABLE [dbo].[battery]
(
    [kitn] [nvarchar](50) NULL,
    [RadioFamilyId] [int] NOT NULL DEFAULT (0),
    [BatteryStatusTypeId] [int] NOT NULL DEFAULT (0)
) ON [PRIMARY]
GO
IF OBJECT_ID(N'[dbo].[view]', N'U') IS NULL
CREATE TABLE [dbo].[view]
(
    [ViewId] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](255) NULL,
    [ViewType] [nvarchar](50) NULL,
    [QueryRowFilter] [nvarchar](max) NULL,
    [QuerySort] [nvarchar](max) NULL,
    [QueryInformation] [nvarchar](max) NULL
) ON [PRIMARY]
GO
IF OBJECT_ID(N'[dbo].[ViewColumn]', N'U') IS NULL
CREATE TABLE [dbo].[ViewColumn]
(
    [ColumnName] [nvarchar](255) NOT NULL,
    [ViewId] [int] NOT NULL REFERENCES [dbo].[view] ([ViewId]),
    [SortOrder] [int] NOT NULL
) ON [PRIMARY]
GO
