CREATE TABLE [dbo].[AudioTrackLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[CollectionItemID] [int] NULL,
	[AudioFormatID] [int] NULL,
 CONSTRAINT [PK_AudioTrackLink] PRIMARY KEY CLUSTERED 
 (
	[ID] ASC
 ) ON [PRIMARY]
 ) ON [PRIMARY]
