CREATE TABLE [dbo].[Registration](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MID] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[SID] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Registration] PRIMARY KEY CLUSTERED 
 (
	[ID] ASC
 ) ON [PRIMARY]
 ) ON [PRIMARY]
