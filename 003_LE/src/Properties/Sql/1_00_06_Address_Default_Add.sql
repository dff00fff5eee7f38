/* The library's own address, which the letters print; added once. */
DECLARE @Count int
SELECT @Count = Count(ID) FROM Address WHERE ParentID = -1 AND Type = 'LIBRARY'
IF @Count < 1
BEGIN
	INSERT INTO Address(ParentID, Type, AddressLine1, AddressLine2, City, State, ZIP, CountryID, Telephone, Fax, Email)
	VALUES(-1, 'LIBRARY', '', '', '', '', '', -1, '', '', '')
END
