CREATE TABLE [dbo].[Keyword](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Word] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Keyword] PRIMARY KEY CLUSTERED 
 (
	[ID] ASC
 ) ON [PRIMARY]
 ) ON [PRIMARY]
