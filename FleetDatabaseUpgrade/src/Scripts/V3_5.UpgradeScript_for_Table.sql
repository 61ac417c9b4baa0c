-- FleetManagement 3.5.1: table changes. The battery's radio family certifications, and the map from kit number
-- to radio family and certifications that Biz.CreateKitNumberMap copies into battery.
IF COL_LENGTH(N'[dbo].[battery]', N'FM') IS NULL
ALTER TABLE [dbo].[battery] ADD
    [FM] [bit] NOT NULL DEFAULT (0),
    [TIA4950] [bit] NOT NULL DEFAULT (0),
    [UL2504Div2] [bit] NOT NULL DEFAULT (0),
    [CSA157] [bit] NOT NULL DEFAULT (0),
    [ATEX] [bit] NOT NULL DEFAULT (0),
    [NFPA] [bit] NOT NULL DEFAULT (0)
GO
IF OBJECT_ID(N'[dbo].[RadioFamilyKitNumber]', N'U') IS NULL
CREATE TABLE [dbo].[RadioFamilyKitNumber]
(
    [kitn] [nvarchar](50) NOT NULL PRIMARY KEY,
    [RadioFamilyId] [int] NOT NULL,
    [FM] [bit] NOT NULL DEFAULT (0),
    [TIA4950] [bit] NOT NULL DEFAULT (0),
    [UL2504Div2] [bit] NOT NULL DEFAULT (0),
    [CSA157] [bit] NOT NULL DEFAULT (0),
    [ATEX] [bit] NOT NULL DEFAULT (0),
    [NFPA] [bit] NOT NULL DEFAULT (0)
) ON [PRIMARY]
GO
