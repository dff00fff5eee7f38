CREATE TABLE [dbo].[KeywordLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[KeywordID] [int] NULL,
	[ItemID] [int] NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_KeywordLink] PRIMARY KEY CLUSTERED 
 (
	[ID] ASC
 ) ON [PRIMARY]
 ) ON [PRIMARY]
