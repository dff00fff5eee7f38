CREATE TABLE [dbo].[ArtistRoleLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[RoleID] [int] NULL,
	[RoleTypeID] [int] NULL,
 CONSTRAINT [PK_ArtistRoleLink] PRIMARY KEY CLUSTERED 
 (
	[ID] ASC
 ) ON [PRIMARY]
 ) ON [PRIMARY]
