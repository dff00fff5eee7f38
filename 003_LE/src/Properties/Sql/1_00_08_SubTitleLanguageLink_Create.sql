CREATE TABLE [dbo].[SubTitleLanguageLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[CollectionItemID] [int] NULL,
	[SubTitleLanguageID] [int] NULL,
 CONSTRAINT [PK_SubTitleLanguageLink] PRIMARY KEY CLUSTERED 
 (
	[ID] ASC
 ) ON [PRIMARY]
 ) ON [PRIMARY]
