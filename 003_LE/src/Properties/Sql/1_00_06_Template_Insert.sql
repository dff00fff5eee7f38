/* Adds a system template; the values come as parameters. */
INSERT INTO Template(Type, MediaTypeID, Name, Description, Layout, IsDefaultYN, Code)
VALUES(@TYPE, @MEDIATYPE, @NAME, @DESCRIPTION, @LAYOUT, 0, NULL)
