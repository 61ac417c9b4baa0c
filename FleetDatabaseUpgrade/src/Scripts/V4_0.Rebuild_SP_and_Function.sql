-- FleetManagement 4.0: rebuild. The view lists are built anew with the 4.0 columns; Program.Main saved the custom
-- views before this script and puts them back after it, with their own ViewId. The product's standard views are
-- its own data and are not in this source.
IF OBJECT_ID(N'[dbo].[ViewColumn]', N'U') IS NOT NULL
DROP TABLE [dbo].[ViewColumn]
GO
IF OBJECT_ID(N'[dbo].[view]', N'U') IS NOT NULL
DROP TABLE [dbo].[view]
GO
CREATE TABLE [dbo].[view]
(
    [ViewId] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](255) NULL,
    [ViewType] [nvarchar](50) NULL,
    [Description] [nvarchar](255) NULL,
    [QueryRowFilter] [nvarchar](max) NULL,
    [QuerySort] [nvarchar](max) NULL,
    [QueryAllowUserToEdit] [bit] NULL,
    [QueryInformation] [nvarchar](max) NULL,
    [Statistic] [bit] NOT NULL DEFAULT (0),
    [IsShowParaDialog] [bit] NOT NULL DEFAULT (0),
    [IsUseRowfilter] [bit] NOT NULL DEFAULT (1)
) ON [PRIMARY]
GO
CREATE TABLE [dbo].[ViewColumn]
(
    [ColumnName] [nvarchar](255) NOT NULL,
    [ViewId] [int] NOT NULL REFERENCES [dbo].[view] ([ViewId]),
    [SortOrder] [int] NOT NULL
) ON [PRIMARY]
GO
