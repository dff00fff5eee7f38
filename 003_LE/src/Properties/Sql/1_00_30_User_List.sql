/* Users with the name of their membership role; the alpha filters work as in Artist_List. */
CREATE PROCEDURE [dbo].[User_List]
			@AlphaFilter1 nvarchar(10),
			@AlphaFilter2 nvarchar(10),
			@ShowInactive bit
AS
BEGIN
	SELECT [User].ID,
			[User].Code,
			[User].LastName,
			[User].FirstName,
			[User].MiddleName,
			[User].LoginName,
			[User].IsActive,
			[User].MembershipRoleID,
			MembershipRole.Name AS MembershipRoleName
	FROM [User] LEFT OUTER JOIN MembershipRole ON MembershipRole.ID = [User].MembershipRoleID
	WHERE ((@ShowInactive = 1) OR ([User].IsActive = 1))
	AND ((@AlphaFilter1 = 'ALL%')
		OR ([User].LastName LIKE @AlphaFilter1)
		OR ([User].LastName LIKE @AlphaFilter2)
		OR (@AlphaFilter1 = 'A%' AND [User].LastName LIKE '[0-9]%'))
	ORDER BY [User].LastName, [User].FirstName
END
