#region Using Statements

using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using System.Net;
using System.Management;

using Microsoft.Win32;

using System.Data.SqlTypes;
using System.Diagnostics;

using System.Reflection;

using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.AccessControl;

#endregion Using Statements

namespace LE
{
	public class Helper
	{
		#region Methods

		//C# ADDITION! (09-Oct-2007)
		public static string GetURLForWelsatroItem(
			string collectionKey,
			string collectionItemKey)
		{
			return "http://www.collections.example/Collections.aspx#&Collection=" +
				collectionKey +
				"&Item=" +
				collectionItemKey;
		}

		public static string GetLicenseCode()
		{
			return Setting.Global.LicenseCode;
		}

		public static string GetAppName()
		{
			return "Library Express";
		}

		public static string GetFormattedAppVersion(Type type)
		{
			Assembly asm = Assembly.GetAssembly(type);
			AssemblyName aN = asm.GetName();
			Version v = aN.Version;
			string determineMajorVersion = v.Major.ToString();
			string determineMinorVersion = v.Minor.ToString();
			string determineBuildVersion = v.Build.ToString();

			return determineMajorVersion +
				"." + determineMinorVersion + "." + determineBuildVersion;
		}

		public static int GetAppVersion(Type type)
		{
			//get the version numbers from the calling assembly
			Assembly asm = Assembly.GetAssembly(type);
			AssemblyName aN = asm.GetName();
			Version v = aN.Version;
			string determineMajorVersion = v.Major.ToString();
			string determineMinorVersion =
				string.Format("{0:00}",v.Minor);
			string determineBuildVersion =
				string.Format("{0:00}",v.Build);

			//combine the version numbers into one number
			return Convert.ToInt32(
				determineMajorVersion +
				determineMinorVersion +
				determineBuildVersion);
		}

		public static void GetAppVersion(Type type,
			ref int major, ref int minor, ref int build)
		{
			//get the version numbers from the calling assembly
			Assembly asm = Assembly.GetAssembly(type);
			AssemblyName aN = asm.GetName();
			Version v = aN.Version;
			major = v.Major;
			minor = v.Minor;
			build = v.Build;
		}

		public static string GetFormattedAppVersion(int number)
		{
			if(number.ToString().Length != 5)
				return string.Empty;

			//reformat the version number to more readble (typical) format
			//without the leading zeros -- ex: 10006 -> 1.00.06
			int theMajorVersion = Convert.ToInt32(number.ToString().Substring(0,1));
			int theMinorVersion = Convert.ToInt32(number.ToString().Substring(1,2));
			int theBuildVersion = Convert.ToInt32(number.ToString().Substring(3,2));

			//reconstruct a version number in the more common format
			//that includes the leading zeros
			string theFormattedVersion = theMajorVersion.ToString();
			theFormattedVersion = theFormattedVersion + "." + String.Format("{0:00}",theMinorVersion);
			theFormattedVersion = theFormattedVersion + "." + String.Format("{0:00}",theBuildVersion);

			return theFormattedVersion;
		}

		public static int GetDatabaseVersion()
		{
			DataObject data = new DataObject();

			try
			{
				data.Open("Setting_GetVersionNumber");

				int majorVersionDB = data.GetFieldAsInt("MajorVersion");
				int minorVersionDB = data.GetFieldAsInt("MinorVersion");
				int buildVersionDB = data.GetFieldAsInt("BuildVersion");

				//reconstruct a version number in the more common format
				//that includes the leading zeros
				string theFormattedVersion = majorVersionDB.ToString();
				theFormattedVersion =
					theFormattedVersion +
					String.Format("{0:00}", minorVersionDB) +
					String.Format("{0:00}", buildVersionDB);

				return Convert.ToInt32(theFormattedVersion);
			}
			catch
			{
				//return an invalid version number
				return -1;
			}
			finally
			{
				if(data != null)
					data.Dispose();
			}
		}

		/// <summary>
		/// determines if the program is being run from inside
		/// visual studio, designing the form
		/// </summary>
		public static bool IsDesigning()
		{
			if(Process.GetCurrentProcess().ProcessName.ToLower() == "devenv")
				return true;
			else
				return false;
		}

		public static bool IsDebugging()
		{
			string processName = Process.GetCurrentProcess().ProcessName;
			if (Process.GetCurrentProcess().ProcessName == "LE.vshost")
				return true;
			else
				return false;
		}

		public static string GetOSVersionAsString()
		{
			//get the operating system info
			OperatingSystem os = Environment.OSVersion;
			Version v = os.Version;

			//format a version number of the os
			string osVersionNumber =
				v.Major + "." + v.Minor;

			osVersionNumber = osVersionNumber + " " + os.ServicePack;

			return osVersionNumber;
		}

		public static string GetTotalPhysicalMemory()
		{
			try
			{
				//get amount of physical memory
				//Querying with "select * from Win32_ComputerSystem"
				//Will give me the System Name, Domain, Manuf'er & the Model
				//request advanced info (like physical ram)
				decimal decimalMemory = new decimal(0);

				using (ManagementObjectSearcher myOS =
					new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem"))
				// Execute the query and assign the results into a collection
				using (ManagementObjectCollection objOSDetailsCollection =
					myOS.Get())
				{
					// Loop through each of them
					foreach (ManagementObject memoryObject in
						objOSDetailsCollection)
					{
						// Get information
						decimalMemory =
							Convert.ToDecimal(
							memoryObject["TotalPhysicalMemory"]);
					}
				}

				//convert to megabytes
				decimalMemory = decimalMemory / 1048576;

				return decimalMemory.ToString() + "MB";
			}
			catch
			{
				return string.Empty;
			}
		}

		public static bool IsVista()
		{
			Version v = Environment.OSVersion.Version;
			if(v.Major==6)
				return true;
			else
				return false;
		}

		public static bool IsWinXP()
		{
			Version v = Environment.OSVersion.Version;
			if(v.Major==5)
				return true;
			else
				return false;
		}

		/// <summary>
		/// determines if the windows logged in user
		/// is in the windows guest user group
		/// </summary>
		public static bool IsUserInWindowsGuestGroup()
		{
			WindowsPrincipal principal =
				new WindowsPrincipal(
				WindowsIdentity.GetCurrent());

			return principal.IsInRole(WindowsBuiltInRole.Guest);
		}

		/// <summary>
		/// determines if the windows logged in user
		/// is in the list of windows user groups
		/// that are higher than the windows guest user group
		/// </summary>
		public static bool IsUserInHighPrivilegeUserGroup()
		{

			WindowsPrincipal principal =
				new WindowsPrincipal(
				WindowsIdentity.GetCurrent());

			if(
				principal.IsInRole(
				WindowsBuiltInRole.User) ||
				principal.IsInRole(
				WindowsBuiltInRole.PowerUser) ||
				principal.IsInRole(
				WindowsBuiltInRole.Administrator))
				return true;
			else
				return false;
		}

		/// <summary>
		/// apostrophises or single quotes the string to insert in a query
		/// (however I should be using a parameterized query) (01-Apr-2005)
		/// </summary>
		public static string GetSingleQuotedString(string text)
		{
			return "'" + text + "'";
		}

		public static string GetFullName(string lastName, string firstName)
		{
			string theFullName = lastName;

			if(firstName != string.Empty)
				theFullName = theFullName + ", " + firstName;

			return theFullName;
		}

		public static string GetFullName(string lastName, string firstName, string middleName)
		{
			string theFullName = lastName;

			if(firstName != string.Empty)
				theFullName = theFullName + ", " + firstName;

			if(middleName != string.Empty)
				theFullName = theFullName + " " + middleName;

			return theFullName;
		}

		public static string GetFullNameForDisplay(string lastName, string firstName)
		{
			string theFullName = firstName;

			if(lastName != string.Empty)
				theFullName = theFullName + " " + lastName;

			return theFullName;
		}

		public static string GetFullNameForDisplay(string lastName, string firstName, string middleName)
		{
			string theFullName = firstName;

			if(middleName != string.Empty)
				theFullName = theFullName + " " + middleName;

			if(lastName != string.Empty)
				theFullName = theFullName + " " + lastName;

			return theFullName;
		}

		public static void SplitName(
			string fullName, 
			ref string surname, 
			ref string forename, 
			ref string middlenames)
		{
			if(fullName == string.Empty)
			{
				ArgumentNullException theException =
					Log.ArgumentNullException(null, null, "fullName");
				throw theException;
			}

			//parse out the two main parts of the name
			string[] surnames = SplitString(
				',',
				fullName);

			//get the surname
			surname = surnames[0];

			//trim the whitespace around surname
			surname = TrimWhiteSpace(surname);

			//put together the remainder of the name
			fullName = "";
			if(surnames.Length > 1)
			{
				for(int i = 1; i < surnames.Length; i++)
				{
					//put a space between the combined splits
					if(fullName != string.Empty)
						fullName = fullName + ' ';

					//put the split back together
					fullName = fullName + surnames[i];
				}

				//trim the whitespace
				fullName = TrimWhiteSpace(fullName);
			}

			//parse out the forename and the middle names
			string[] forenames = SplitString(
				' ',
				fullName);

			//get the forename
			if(forenames.Length > 0)
			{
				forename = forenames[0];
				forename = TrimWhiteSpace(forename);
			}

			//get the middlenames
			if(forenames.Length > 1)
			{
				for(int i = 1; i < forenames.Length; i++)
				{
					//put a space between the combined splits
					if(middlenames != string.Empty)
						middlenames = middlenames + ' ';

					//put the split back together
					middlenames = middlenames + forenames[i];
				}

				middlenames = TrimWhiteSpace(middlenames);
			}
		}

		// TO BE USED FOR PERSON NAME FIELDS OVERLOADING
		public static void SplitName2(
			string fullName, 
			ref string surname, 
			ref string forename, 
			ref string middlenames)
		{
			if(fullName == string.Empty)
			{
				ArgumentNullException theException =
					Log.ArgumentNullException(null, null, "fullName");
				throw theException;
			}

			//parse out the two main parts of the name
			string[] fullNames = SplitString(
				' ',
				fullName);

			if(fullNames.Length < 1)
				return;

			//parse the components into the proper field names
			if(fullNames.Length == 1)
			{
				surname = fullNames[0];
			}
			else
			{
				//handle the middlenames (if there are any)
				for(int i = 1; i < fullNames.Length - 1; i++)
				{
					//put a space between the combined splits
					if(middlenames != string.Empty)
						middlenames = middlenames + " ";

					//put the split back together
					middlenames = middlenames + fullNames[i];
				}

				//handle the surname
				surname = fullNames[fullNames.Length - 1];

				//handle the forename
				forename = fullNames[0];
			}
		}

		/// <summary>
		/// swaps the name order for author bibliographics
		/// eg. from 'lastname firstname' to 'firstname lastname'
		/// </summary>
		public static string SwapAuthorNameOrder(string author)
		{
			string[] comps = Helper.SplitString(' ', author);

			//make sure we can swap stuff
			if(comps.Length < 2)
				return author;

			//add on the rest of the pieces of the name
			author = string.Empty;
			for(int i = 1; i < comps.Length; i++)
			{
				author = author + " " + comps[i];
			}

			//add the first component in the last place
			author = author + " " + comps[0];

			//take out any commas from the name
			author = author.Replace(",", string.Empty);

			//final touchups
			return TrimWhiteSpace(author);
		}

		public static string GetTrimmedString(string text, int length, bool addEllipsis)
		{
			try
			{
				//if the text is smaller than the specifed length
				if(text.Length <= length)
					return text;

				//otherwise we need to trim the text to the length
				if(length > text.Length)
					length = text.Length;

				if(addEllipsis)
					return text.Substring(0 ,length) + "...";
				else
					return text.Substring(0 ,length);
			}
			catch
			{
				return text;
			}
		}

		/// <summary>
		/// puts the incoming text into a string of words
		/// with alternating upper and lower casing
		/// depending on the incoming 
		/// capitalization criterea
		/// </summary>
		public static string GetCaseForString(string title)
		{
			//determine which method to call
			if(Setting.Global.UseSimpleCapitals == true)
				return GetSimpleCaseForString(title);
			else //use title case capitalization
				return GetTitleCaseForString(title);
		}

		/// <summary>
		/// puts the incoming text into a string of words
		/// with alternating upper and lower casing
		/// and does it. . . "SIMPLY" :)
		/// </summary>
		public static string GetSimpleCaseForString(string title)
		{
			//defaults to simple capitilization
			//should only do the title case when it is set
			//as a global setting

			string[] titleWords = null;
			string[] titleShiftWords = null;
			string[] capitalizeWords = null;

			titleShiftWords =
				Setting.Global.TitleShiftWords.Split(";".ToCharArray());

			capitalizeWords
				= Setting.Global.ExcludedCapitalizedWords.Split(";".ToCharArray());

			//order is important here given the "smaller" piece of 
			//code that follows
			string theTitle = title.ToLower();
			
			//trim whitespace off the end
			theTitle = theTitle.TrimStart();
			theTitle = theTitle.TrimEnd();

			//split the title on spaces
			titleWords = theTitle.Split(" ".ToCharArray());

			//capitilize all words of the title except for certain words
			//ie. lowercase all words except the first and last word
			for(int i = 0; i < titleWords.Length; i++)
			{
				//otherwise, this title will look like a bunch of book titles
				//roughly stuck together (4/2/03)
				if(IsWordNumeral(titleWords[i]))
					//make uppercase
					titleWords[i] = UpperCaseWord(titleWords[i]);
				else
					//make lowercase
					titleWords[i] = LowerCaseWord(titleWords[i]);

			}

			//start with the words that you want to capitilize on
			foreach(string capitalizeWord in capitalizeWords)
			{
				for(int i = 0; i < titleWords.Length; i++)
				{
					if(titleWords[i].ToLower() == capitalizeWord.ToLower())
						titleWords[i] = capitalizeWord;
				} //end for
			} //end foreach

			//get the title shift words
			bool titleShiftWord = false;
			foreach(string titleShift in titleShiftWords)
			{
				if(titleWords[titleWords.Length - 1].ToUpper() == titleShift.ToUpper())
				{
					titleShiftWord = true;
					break;
				}
			}

			//capitalize the first or last word depending
			//on whether or not the 
			if(titleShiftWord == true)
				titleWords[titleWords.Length - 1] = CapitalizeWord(
					titleWords[titleWords.Length - 1]);
			else
				titleWords[0] = CapitalizeWord(titleWords[0]);

			//recombine the words
			string properCaseTitle = string.Empty;
			for(int i = 0; i < titleWords.Length; i++)
			{
				if(i > 0)
					properCaseTitle += " ";

				properCaseTitle += titleWords[i];
			}

			return properCaseTitle;
		}

		/// <summary>
		/// puts the incoming title into a string of words
		/// with the first character of every word capitalized
		/// except for certain filler words
		/// </summary>
		public static string GetTitleCaseForString(string title)
		{
			string[] titleShiftWords = 
				Setting.Global.TitleShiftWords.Split(";".ToCharArray());

			string[] capitalizeWords
				= Setting.Global.ExcludedCapitalizedWords.Split(";".ToCharArray());

			string[] titleWords = null;

			//order is important here given the "smaller" piece of 
			//code that follows
			string theTitle = title.ToLower();
			
			//trim whitespace off the end
			theTitle = theTitle.TrimStart();
			theTitle = theTitle.TrimEnd();

			//split the title
			titleWords = theTitle.Split(" ".ToCharArray());

			//assume everything in lower case and then try and 
			//capitalize the correct ones
			for(int i = 0; i < titleWords.Length; i++)
			{
				if(IsWordNumeral(titleWords[i]))
					titleWords[i] = UpperCaseWord(titleWords[i]);
				else
					titleWords[i] = CapitalizeWord(titleWords[i]);

				//define a list of words that need to have
				//their first character set to lowercase
				foreach(string titleShift in titleShiftWords)
				{
					//if you catch any of the words in the list
					//put them to lowercase
					if(titleShift.ToLower() == titleWords[i].ToLower())
						titleWords[i] = LowerCaseWord(titleWords[i]);
				}

				//start with the words that you want to capitilize on
				//define a list of words that need to have
				//their first character set to uppercase
				foreach(string capitalizeWord in capitalizeWords)
				{
					if(capitalizeWord.ToLower() == titleWords[i].ToLower())
						titleWords[i] = capitalizeWord;
				}
			}

			//capitalize the first or last word
			foreach(string titleShift in titleShiftWords)
			{
				if(titleWords[titleWords.Length - 1].ToUpper() == titleShift.ToUpper())
				{
					//capitalize the last word
					titleWords[titleWords.Length - 1] =
						CapitalizeWord(titleWords[titleWords.Length - 1]);
					break;
				}
			}

			//stitch the case'd title back together
			string properCaseTitle = string.Empty;
			for(int i = 0; i < titleWords.Length; i++)
			{
				if(i > 0)
					properCaseTitle += " ";

				properCaseTitle += titleWords[i];
			}

			return properCaseTitle;
		}

		/// <summary>
		/// puts the first letter of the incoming word
		/// into upper case
		/// </summary>
		public static string CapitalizeWord(string word)
		{
			if(word.Length < 2)
				return word.ToUpper();

			word = word.ToLower();
			return char.ToUpper(word[0]) +
				word.Substring(1, word.Length - 1);
		}

		/// <summary>
		/// puts the incoming word
		/// into lower case
		/// </summary>
		public static string LowerCaseWord(string word)
		{
			word = word.ToLower();
			return char.ToLower(word[0]) +
				word.Substring(1,
				word.Length - 1);
		}

		/// <summary>
		/// puts the incoming word
		/// into upper case
		/// </summary>
		public static string UpperCaseWord(string word)
		{
			return word.ToUpper();
		}

		/// <summary>
		/// determines whether a word is
		/// actually a puddling around
		/// of roman numerals
		/// and if so then return true
		/// </summary>
		public static bool IsWordNumeral(string word)
		{
			bool validNumeral = true;
			word = word.ToUpper();

			for(int i = 0; i < word.Length; i++)
			{
				if(word[i] != char.Parse("C") && //~100
                    word[i] != char.Parse("D") && //500
                    word[i] != char.Parse("I") && //1
                    word[i] != char.Parse("L") && //50
                    word[i] != char.Parse("M") && //1000
                    word[i] != char.Parse("V") && //5
                    word[i] != char.Parse("X") || //10
                    word[i] == char.Parse("M"))
				{
					validNumeral = false;
					break;
				}
			}

			return validNumeral;
		}

		public static string[] SplitString(char splitChar, string stringToSplit)
		{
			string[] result;
			result =
			stringToSplit.Split(new char[]{splitChar});

			return result;
		}

		public static string[] SplitString(
			string splitChar,
			string stringToSplit)
		{
			string[] result;

			result =
				stringToSplit.Split(new char[]{Convert.ToChar(splitChar)});

			return result;
		}

		public static string ShiftWordForTitle(string title)
		{
			//get the words from the config file
			string[] titleShiftWords =
				Setting.Global.TitleShiftWords.Split(";".ToCharArray());

			string[] titleWords;

			//prepare the string for shifting
			string theTitle = title;

			//trim whitespace off the end
			theTitle = theTitle.TrimStart();
			theTitle = theTitle.TrimEnd();

			//split the title
			titleWords = theTitle.Split(" ".ToCharArray());

			//determine if the current title needs shifting
			//at all. . ."Rose" will be untouched, but
			//"The Rose" will become "Rose, The"
			string theShiftWord = string.Empty;
			for(int i = 0; i < titleShiftWords.Length; i++)
			{
				if(titleShiftWords[i].ToLower() ==
					titleWords[0].ToLower())
				{
					theShiftWord = titleShiftWords[i];
					break;
				}
			}

			string shiftedTitle = string.Empty;

			if(titleWords.Length == 1 ||
				titleShiftWords.Length == 0)
				return title;

			if(theShiftWord != string.Empty)
			{
				//cut off the first word
				for(int i = 1; i < titleWords.Length; i++)
				{
					if(i > 1)
						shiftedTitle += " ";

					shiftedTitle += titleWords[i];
				}

				//add the trimmed word to the end
				shiftedTitle = shiftedTitle +  ", " + theShiftWord;
			}
			else
				shiftedTitle = theTitle;

			return shiftedTitle;
		}

		public static string TrimWhiteSpace(string stringToTrim)
		{
			char[] blank = new char[]{' '};

			stringToTrim = stringToTrim.TrimStart(blank);
			stringToTrim = stringToTrim.TrimEnd(blank);
			return stringToTrim;
		}

		public static string TrimAllWhiteSpace(string stringToTrim)
		{
			return stringToTrim.Replace(" ","");
		}

		public static string StripCarriageReturns(string text)
		{
			if(text==string.Empty)
				return string.Empty;

			return text.Replace("\n","").Replace("\r","");
		}

		public static string StripCharacterFromEnd(string text, string character)
		{
			if(text == string.Empty)
				return string.Empty;

			if(text.EndsWith(character))
				return text.Remove(text.Length - 1,1);

			return text;
		}

		public static string StripCharacterFromStart(string text, string character)
		{
			if(text == string.Empty)
				return string.Empty;

			if(text.StartsWith(character))
				return text.Remove(0,1);

			return text;
		}

		public static string StripCharacterAfterSpace(string text)
		{
			if(text == string.Empty)
				return string.Empty;

			int index = text.IndexOf(" ");
			if(index != -1)
				return text.Remove(index, text.Length - index);

			return text;
		}

		public static string StripPunctuation(string stringToTrim)
		{
			stringToTrim = stringToTrim.Replace(",",string.Empty);
			stringToTrim = stringToTrim.Replace(".",string.Empty);
			stringToTrim = stringToTrim.Replace("!",string.Empty);
			stringToTrim = stringToTrim.Replace("@",string.Empty);
			stringToTrim = stringToTrim.Replace("#",string.Empty);
			stringToTrim = stringToTrim.Replace("%",string.Empty);
			stringToTrim = stringToTrim.Replace("&",string.Empty);
			stringToTrim = stringToTrim.Replace("*",string.Empty);
			stringToTrim = stringToTrim.Replace("\"",string.Empty);

			return stringToTrim;
		}

		/// <summary>
		/// counts the occurances of a specific character in a string
		/// (or any block of text)
		/// </summary>
		public static int GetCountOfCharsOccurrences(string src, char find)
		{
			int count = 0;
			char c;
			for (int i = 0; i < src.Length; i++)
			{
				c = src[i];

				if(c==find)
				{
					count++;
				}
			}
			return count;
		}

		public static string FormatException(string exceptionMessage)
		{
			return "\r\n" + "'" + exceptionMessage + "'";
		}

		/// <summary>
		/// converts SQL string to ESCAPE version
		/// ie. replaces all apostrophes in SQL with double apostrophes
		/// </summary>
		public static string GetEscapedSQL(string SQL)
		{
			SQL = Regex.Replace(SQL,"'","''");
			SQL = SQL.Replace("*","[*]");
			SQL = SQL.Replace("*","[%]");
			SQL = SQL.Replace("[", "");
			SQL = SQL.Replace("]", "");
			return SQL;
		}

		/// <summary>
		/// removes any HTML tag that starts with '<'
		/// and ends in '>'
		/// </summary>
		public static string StripHTMLTags(string text)
		{
			string theText = text;

			theText = Regex.Replace(theText, @"<(.|\n)*?>", string.Empty);

			return theText;
		}

		public static string ConvertTextReturnsToHTMLTags(string text)
		{
			string theText = text;

			theText = text.Replace("\n","<p>");
			theText = theText.Replace("\r","");

			return theText;
		}

		/// <summary>
		/// determines if the incoming text
		/// conforms to the incoming regular
		/// expression and then returns the matched
		/// text if so or string.empty if not
		/// using an [a-zA-Z] pattern will return
		/// the first block of alphabetical text
		/// found in the incoming text param
		/// </summary>
		public static string DoRegExMatch(string text, string query)
		{
			if(text == string.Empty || text == null)
				return string.Empty;

			Match match = Regex.Match(text, query);

			if(!match.Success)
				return string.Empty;
			else
				return match.Value.ToString();
		}

		/// <summary>
		/// implements cleanish rounding
		/// equals that of rounding up in school
		/// has to be converted to an integer first
		/// and then converted back to its original form	
		/// </summary>
		public static decimal Round(decimal numberToRound, int numberOfDecimals)
		{
			if(numberOfDecimals < 0)
				throw new ArgumentException("Number of decimal places must be 0 or greater");
			
			decimal roundedNumber = numberToRound;

			for(int i = 1; i <= numberOfDecimals; i++)
				roundedNumber *= 10;

			if(roundedNumber < 0)
				roundedNumber -= .5M; 
			else
				roundedNumber += .5M;

			roundedNumber = (int)roundedNumber;

			for(int i = 1; i <= numberOfDecimals; i++)
				roundedNumber /= 10;

			return roundedNumber;
		}

		/// <summary>
		/// uses function in operator form to determine if
		/// the given string can be converted to an int
		/// (ie. if it a well formed int).
		/// note that an empty string is not a well formed int.
		/// </summary>
		public static bool IsValidInt(int number)
		{
			try
			{
				int test = Convert.ToInt32(number);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// uses function in operator form to determine if
		/// the given string can be converted to an int
		/// (ie. if it is a well formed int).
		/// note that an empty string is not a well formed int.
		/// </summary>
		public static bool IsValidInt(Object number)
		{
			try
			{
				int.Parse(number.ToString());
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// uses function in operator form to determine if
		/// the given value can be converted to a decimal
		/// (ie. if it a well formed decimal).
		/// </summary>
		public static bool IsValidDecimal(Object number)
		{
			try
			{
				decimal.Parse(number.ToString());
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// uses function in operator form to determine if
		/// the given value can be converted to a bool
		/// (ie. if it a well formed bool).
		/// </summary>
		public static bool IsValidBool(Object boolean)
		{
			try
			{
				bool result;

				if(bool.TryParse(boolean.ToString(),out result))
					return true;
				else
					return false;
			}
			catch
			{
				//boolean values are optional
				//so assume validity in this case
				return true;
			}
		}

		/// <summary>
		/// uses function in operator form to determine if
		/// the given SQL date can be manipulated
		/// (ie. as a date)
		/// </summary>
		public static bool IsValidDate(SqlDateTime date)
		{
			try
			{
				SqlDateTime test = date;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// uses function in operator form to determine if
		/// the given string can be converted to a date
		/// with given culture info
		/// (ie. if it is a well formed date).
		/// </summary>
		public static bool IsValidDate(Object dateTime, CultureInfo cultureInfo)
		{
			try
			{
				DateTime test =
					Convert.ToDateTime(dateTime.ToString(),cultureInfo);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// uses function in operator form to determine if
		/// the given string can be converted to a date
		/// with current culture info
		/// (ie. if it is a well formed date).
		/// </summary>
		public static bool IsValidDate(Object dateTime)
		{
			try
			{
				SqlDateTime test =
					SqlDateTime.Parse(dateTime.ToString());
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool IsValidDate(DateTime date)
		{
			try
			{
				DateTime theDate = date;
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool IsValidDate(int ordinal)
		{
			if(!IsValidInt(ordinal) || // if an ordinal was in there
				(ordinal != -1 &&
				ordinal.ToString().Length != 9))
				return false;

			if(ordinal == -1)
				return false;

			string ordinalString = ordinal.ToString();
			int yearInt = Convert.ToInt32(ordinalString.Substring(0,4));
			int monthInt = Convert.ToInt32(ordinalString.Substring(4,2));
			int dayInt = Convert.ToInt32(ordinalString.Substring(6,2));

			bool validDate = true;
			if(yearInt < 1000)
				validDate = false;

			if(yearInt > 9999)
				validDate = false;

			if(monthInt < 0)
				validDate = false;

			if(monthInt > 12)
				validDate = false;

			if(monthInt > 0 && validDate)
			{
				int daysInMonth = System.DateTime.DaysInMonth(yearInt,monthInt);
				if(dayInt > daysInMonth)
					validDate = false;
			}
			else
			{
				if(dayInt != 0)
					validDate = false;
			}

			if(dayInt > 31)
				validDate = false;

			return validDate;

			//if the ordinal isn't the fully qualifed size
			//then this method should still return false
			//because although it is a "date" since day
			//or month and day are missing the ordinal
			//is not quite a valid datetime without them
		}

		public static bool IsNullDate(SqlDateTime date)
		{
			if(date.IsNull)
				return true;
			else
				return false;
		}

		public static bool IsNullDate(Object dateTime)
		{
			try
			{
				SqlDateTime test =
					SqlDateTime.Parse(dateTime.ToString());

				if(test.IsNull == true)
					return true;
				else
					return false;
			}
			catch
			{
				return true;
			}
		}

		public static SqlDateTime StripTimeFromDateTime(Object dateTime)
		{
			//strip off any time that may exist in
			//the dateTime param
			try
			{
				DateTime test =
					DateTime.Parse(dateTime.ToString());
				string time =
					test.TimeOfDay.ToString();

				DateTime newDate =
					new DateTime(test.Year,
					test.Month,
					test.Day);

				return SqlDateTime.Parse(newDate.ToString());
			}
			finally
			{

			}
		}

		public static int GetOrdinalFromDateTime(DateTime dateTime)
		{
			if(!IsValidDate(dateTime))
			{
				ArgumentOutOfRangeException theOutOfRangeException =
					Log.ArgumentOutOfRangeException(
					null,
					null,
					String.Format("Parameter '{0}' passed with invalid value.",
					"dateTime"));
				throw theOutOfRangeException;
			}

			int year = dateTime.Year;
			int month = dateTime.Month;
			int day = dateTime.Day;

			string date =  String.Format("{0:0000}", year);
			date += String.Format("{0:00}", month);
			date += String.Format("{0:00}", day);
			date += "0";	//percision level 0-empty 1-present 2-date zero'd

			return Convert.ToInt32(date);
		}

		public static int GetOrdinalFromDateParts(
			int year,
			int month,
			int day)
		{
			string date =  String.Format("{0:0000}", year);
			date += String.Format("{0:00}", month);
			date += String.Format("{0:00}", day);
			date += "0";	//percision level 0-empty 1-present 2-date zero'd

			return Convert.ToInt32(date);
		}

		public static SqlDateTime GetDateTimeFromOrdinal(int ordinal)
		{
			//an invalid ordinal
			if(!IsValidInt(ordinal) || // if an ordinal was in there
				(ordinal != -1 &&
				ordinal.ToString().Length != 9))
			{
				ArgumentOutOfRangeException theOutOfRangeException =
					Log.ArgumentOutOfRangeException(
					null,
					null,
					String.Format("Parameter '{0}' passed with invalid value.",
					"ordinal"));
				throw theOutOfRangeException;
			}

			if(ordinal == -1)
				return SqlDateTime.Null;

			string ordinalString = ordinal.ToString();
			int yearInt = Convert.ToInt32(ordinalString.Substring(0,4));
			int monthInt = Convert.ToInt32(ordinalString.Substring(4,2));
			int dayInt = Convert.ToInt32(ordinalString.Substring(6,2));

			return new SqlDateTime(yearInt, monthInt, dayInt);
		}

		public static Constants.DateSection ParseDateElement(string element)
		{
			element = element.ToUpper();
			if(element.Contains("D"))
				return Constants.DateSection.Day;
			else if(element.Contains("M"))
				return Constants.DateSection.Month;
			else if(element.Contains("Y"))
				return Constants.DateSection.Year;

			//otherwise for my sanity
			return Constants.DateSection.Blank;
		}

		public static int GetIndexForDateSection(Constants.DateSection dateSection)
		{
			//get the date pieces out of the date string
			string dateSeparator =
				CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

			char[] theSeparator = dateSeparator.ToCharArray();
			string[] dateElements =
				CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Split(theSeparator);

			//first element
			if(ParseDateElement(dateElements[0]) == dateSection)
				return 0;

			//second element
			if(ParseDateElement(dateElements[1]) == dateSection)
				return 1;

			//third element
			if(ParseDateElement(dateElements[2]) == dateSection)
				return 2;

			//otherwise, not sure!
			return -1;
		}

		public static string GetFormattedDateFromOrdinal(int ordinal)
		{
			string ordinalString = ordinal.ToString();

			if(ordinalString.Length != 9) // if an ordinal was in there
				return string.Empty;

			//get the system date seperator
			string dateSeparator =
				CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

			//reconstruct the date out of its pieces
			//and reshuffle the date to get local culture info
			char[] theSeparator = dateSeparator.ToCharArray();
			int theYear = Convert.ToInt32(ordinalString.Substring(0,4));
			int theMonth = Convert.ToInt32(ordinalString.Substring(4,2));
			int theDay = Convert.ToInt32(ordinalString.Substring(6,2));
			int thePrecision = Convert.ToInt32(ordinalString.Substring(8,1));

			string dateDay = string.Empty;
			string dateMonth = string.Empty;
			string dateYear = string.Empty;

			int index = GetIndexForDateSection(Constants.DateSection.Day);

			//assign the day
			if(theDay > 0)
			{
				if(index == 0)
					dateDay = theDay.ToString();
				if(index == 1)
					dateMonth = theDay.ToString();
				if(index == 2)
					dateYear = theDay.ToString();
			}

			//assign the functional month
			if(theMonth > 0)
			{
				index = GetIndexForDateSection(Constants.DateSection.Month);
				if(index == 0)
					dateDay = theMonth.ToString();
				if(index == 1)
					dateMonth = theMonth.ToString();
				if(index == 2)
					dateYear = theMonth.ToString();
			}

			//assign the functional year
			index = GetIndexForDateSection(Constants.DateSection.Year);
			if(index == 0)
				dateDay = theYear.ToString();
			if(index == 1)
				dateMonth = theYear.ToString();
			if(index == 2)
				dateYear = theYear.ToString();

			//append the date back together for displaying
			ordinalString = string.Empty;

			//precision flag
			if(thePrecision == 1)
				ordinalString = "~";

			ordinalString = ordinalString + dateDay;
			if(dateDay != string.Empty)
				ordinalString = ordinalString + dateSeparator[0];

			ordinalString = ordinalString + dateMonth;
			if(dateMonth != string.Empty)
				ordinalString = ordinalString + dateSeparator[0];

			ordinalString = ordinalString + dateYear;

			return ordinalString;
		}

		public static string GetDayFromNumber(int dayOfWeek)
		{
			if(dayOfWeek == 1)
				return DayOfWeek.Monday.ToString();
			else if(dayOfWeek == 2)
				return DayOfWeek.Tuesday.ToString();
			else if(dayOfWeek == 3)
				return DayOfWeek.Wednesday.ToString();
			else if(dayOfWeek == 4)
				return DayOfWeek.Thursday.ToString();
			else if(dayOfWeek == 5)
				return DayOfWeek.Friday.ToString();
			else if(dayOfWeek == 6)
				return DayOfWeek.Saturday.ToString();
			else if(dayOfWeek == 7)
				return DayOfWeek.Sunday.ToString();
			else
				return DayOfWeek.Monday.ToString();
		}

		public static int GetDayNumberFromDayOfWeek(DayOfWeek dayOfWeek)
		{
			if(dayOfWeek == DayOfWeek.Monday)
				return 1;
			else if(dayOfWeek == DayOfWeek.Tuesday)
				return 2;
			else if(dayOfWeek == DayOfWeek.Wednesday)
				return 3;
			else if(dayOfWeek == DayOfWeek.Thursday)
				return 4;
			else if(dayOfWeek == DayOfWeek.Friday)
				return 5;
			else if(dayOfWeek == DayOfWeek.Saturday)
				return 6;
			else if(dayOfWeek == DayOfWeek.Sunday)
				return 7;
			else
				return 1;
		}

		/// <summary>
		/// passes only the 'suffix' part of a day (so 22 becomes22[st])
		/// back to the calling method so that it can be displayed
		/// in the calling method
		/// </summary>
		public static string GetDaySuffixFromNumber(int dayOfWeek)
		{
			//get just the digit of the day (last digit in long days)
			if(dayOfWeek >= 20)
			{
				string dayOfWeekField = dayOfWeek.ToString();
				dayOfWeekField = dayOfWeekField.Substring(dayOfWeekField.Length - 1,1);
				dayOfWeek = Convert.ToInt32(dayOfWeekField);

				//round tens (20th, 30th)
				if(dayOfWeek == 0)
					return "th";
			}

			if(dayOfWeek == 1)
				return "st";
			else if(dayOfWeek == 2)
				return "nd";
			else if(dayOfWeek == 3)
				return "rd";
			else if(dayOfWeek >= 4 && dayOfWeek <= 20)
				return "th";
			else
				return string.Empty;
		}

		public static string GetFormattedTimeFromOrdinal(int ordinal)
		{
			string ordinalString;
			string result;

			if(ordinal == 0)  // if no time was in there
				return string.Empty;

			ordinalString = ordinal.ToString();

			// if a ordinal was in there
			if(ordinalString.Length >= 8)
			{
				//get the system time seperator
				string timeSeparator =
					CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;

				//reconstruct the time out of its pieces
				//and reshuffle the time to get local culture info
				string theMinutes;
				string theSeconds;

				//the hours portion
				if(ordinalString.Length > 1)
				{
					string hoursString =
						ordinalString.Substring(1,3);
					int hoursInt = Convert.ToInt32(hoursString);
					if(hoursInt >= 100)
						hoursString = hoursInt.ToString();
					else
						hoursString = hoursInt.ToString();


					//the minutes portion
					theMinutes =
						ordinalString.Substring(ordinalString.Length - 4,2);

					//the seconds portion
					theSeconds =
						ordinalString.Substring(ordinalString.Length - 2,2);

					result =
						hoursString +
						timeSeparator +
						theMinutes +
						timeSeparator +
						theSeconds;
				}
				else
					result = string.Empty;

				return result;
			}
			else
				return string.Empty;
		}

		public static int GetOrdinalFromTimeSections(
			int hours,
			int minutes,
			int seconds)
		{
			//if the time sections are invalid
			if(!IsHoursValid(hours.ToString()) &&
				!IsMinutesValid(minutes.ToString()) &&
				!IsSecondsValid(seconds.ToString()))
				return 0;

			//ex: hours, minutes, seconds all ""
			if(hours.ToString() == string.Empty &&
				minutes.ToString() == string.Empty &&
				seconds.ToString() == string.Empty)
				return 0;

			if(hours + minutes + seconds == 0)
				return 0;

			string theOrdinal = "1";

			if(IsHoursValid(hours.ToString()))
				theOrdinal +=
					String.Format("{0:000}", hours);
			else
				theOrdinal += "000";

			if(IsMinutesValid(minutes.ToString()))
			{
				if(minutes > 0)
					theOrdinal +=
						String.Format("{0:00}", minutes);
				else
					theOrdinal += "00";
			}
			else
				theOrdinal += "00";

			if(IsSecondsValid(seconds.ToString()))
			{
				if(seconds > 0)
					theOrdinal +=
						String.Format("{0:00}", seconds);
				else
					theOrdinal += "00";
			}
			else
				theOrdinal += "00";

			return Convert.ToInt32(theOrdinal);
		}

		public static int GetOrdinalFromFormattedTime(string value)
		{
			//get the system time seperator
			string timeSeparator =
				CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;

			//confirm there are presently 2 time separator characters in the string
			int count =
				GetCountOfCharsOccurrences(value,
				Convert.ToChar(timeSeparator));

			if(count != 2)
				return 0;

			//split it up on the time seperator
			string[] theTime = value.Split(timeSeparator.ToCharArray());

			if(theTime.Length != 3)
				return 0;

			if(theTime[0].Length != 3)
				return 0;

			if(theTime[1].Length != 2 ||
				theTime[2].Length != 2)
				return 0;

			if(!IsValidInt(theTime[0]) ||
				!IsValidInt(theTime[1]) ||
				!IsValidInt(theTime[2]))
				return 0;

			string theOrdinal = "1";
			theOrdinal += theTime[0];
			theOrdinal += theTime[1];
			theOrdinal += theTime[2];

			return Convert.ToInt32(theOrdinal);
		}

		public static bool IsValidTime(Object value)
		{
			//if the value is valid
			if(IsValidFormattedTime(value) == true)
				return true;

			//otherwise test validity of int
			if(IsValidInt(value) == false)
				return false;

			int testInt = -1;

			//if the value can be an int
			if(int.TryParse(value.ToString(), out testInt) == true)
			{
				//test the validity of the int
				if(GetFormattedTimeFromOrdinal(testInt) != string.Empty)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		public static bool IsValidFormattedTime(Object value)
		{
			//get the system time seperator
			string timeSeparator =
				CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
			string theText = value.ToString();

			//confirm there are presently 2 time separator characters in the string
			int count =
				GetCountOfCharsOccurrences(theText,
				Convert.ToChar(timeSeparator));

			if(count != 2)
				return false;

			//split it up on the time seperator
			string[] theTime = theText.Split(timeSeparator.ToCharArray());

			if(theTime.Length != 3)
				return false;

			if(theTime[0].Length != 3)
				return false;

			if(theTime[1].Length != 2 ||
				theTime[2].Length != 2)
				return false;

			if(!IsValidInt(theTime[0]) ||
				!IsValidInt(theTime[1]) ||
				!IsValidInt(theTime[2]))
				return false;
			else
				return true;
		}

		public static bool IsHoursValid(string hours)
		{
			bool validHours = true;
			try
			{
				int testInt = Convert.ToInt32(hours);
				if(testInt < 0)
					validHours = false;
				if(testInt > 9999)
					validHours = false;
			}
			catch
			{
				validHours = false;
			}

			return validHours;
		}

		public static bool IsMinutesValid(string minutes)
		{
			bool validMinutes = true;
			try
			{
				int testInt = Convert.ToInt32(minutes);
				if(testInt < 0)
					validMinutes = false;
				if(testInt > 59)
					validMinutes = false;
			}
			catch
			{
				validMinutes = false;
			}

			return validMinutes;
		}

		public static bool IsSecondsValid(string seconds)
		{
			bool validSeconds = true;
			try
			{
				int testInt = Convert.ToInt32(seconds);
				if(testInt < 0)
					validSeconds = false;
				if(testInt > 59)
					validSeconds = false;
			}
			catch
			{
				validSeconds = false;
			}

			return validSeconds;
		}

		/// <summary>
		/// Within library express there are ordinals
		/// and there are fully qualifed ordinals
		/// ie. 20060000 = ordinal
		///
		/// the middle 0000 could be 0000 or 00mm
		/// or 0000 or 00dd or 00mmdd
		///
		/// when it is 000000 it is an ordinal
		/// but when it has a month or day component
		/// then it is a fully qualified ordinal
		/// </summary>
		public static bool IsOrdinalFullyQualified(int ordinal)
		{
			if(!IsValidInt(ordinal) || // if an ordinal was in there
				(ordinal != -1 &&
				ordinal.ToString().Length != 9))
			{
				ArgumentOutOfRangeException theOutOfRangeException =
					Log.ArgumentOutOfRangeException(
					null,
					null,
					String.Format("Parameter '{0}' passed with invalid value.",
					"ordinal"));
				throw theOutOfRangeException;
			}

			//an invalid ordinal
			if(ordinal == -1)
				return false;

			string ordinalString = ordinal.ToString();
			int yearInt = Convert.ToInt32(ordinalString.Substring(0,4));
			int monthInt = Convert.ToInt32(ordinalString.Substring(4,2));
			int dayInt = Convert.ToInt32(ordinalString.Substring(6,2));

			if(monthInt == 0 || dayInt == 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// returns an amended date that has been changed to be
		/// one minute before midnight of the incoming date
		/// </summary>
		public static DateTime GetMidnightDate(DateTime dateTime)
		{
			return new DateTime(
				dateTime.Year,
				dateTime.Month,
				dateTime.Day,
				23,
				59,
				0);
		}

		/// <summary>
		/// expects minutes from midnight
		/// </summary>
		public static int GetTimeOrdinalFromMinutes(int time)
		{
			decimal hours = time / 60;
			hours = Decimal.Round(hours, 0);
			decimal minutes =
				time - (hours * 60);
			minutes = Decimal.Round(minutes, 0);

			return Helper.GetOrdinalFromTimeSections(
				Convert.ToInt32(hours),
				Convert.ToInt32(minutes),
				0);
		}

		/// <summary>
		/// returns true if the sql server data is in US style
		/// mdy format
		/// </summary>
		public static bool IsSQLServerUSDateFormat()
		{
			DataObject q = new DataObject();

			try
			{
				q.OpenSQLCommand("query",
					"exec sp_helplanguage @@language",
					string.Empty);

				string dateFormat = q.GetFieldAsString("dateFormat");

				if(dateFormat.ToUpper() == "MDY")
					return true;
				else
					return false;
			}
			catch
			{
				//by default the system assumes that sql server
				//is running in us format
				return true;
			}
			finally
			{
				if(q != null)
					q.Dispose();
			}
		}

		public static string GetSQLServerFormattedDate(DateTime date)
		{
			//get the system date seperator
			string dateSeparator =
				CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

			string formattedDate = string.Empty;

			if(IsSQLServerUSDateFormat() == true)
			{
				//the date
				formattedDate =
					date.Month + dateSeparator +
					date.Day + dateSeparator +
					date.Year;
			}
			else
			{
				formattedDate =
					date.Day + dateSeparator +
					date.Month + dateSeparator +
					date.Year;
			}

			return "\'" + formattedDate + "\'";
		}
		#endregion Methods

		#region ISBN Methods

		public static string StripDashesFromISBN(string code)
		{
			code = code.Replace(" ", "");
			code = code.Replace("-", "");
			return code;
		}

		/// <summary>
		/// For converting any supplied barcode to ISBN10 format
		/// Returns ISBN10 or empty value as appropriate.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public static string AutoConvertBarcodeToISBN10(string code)
		{
			//an empty code converts to an empty value
			if(code == string.Empty)
				return string.Empty;

			code = StripDashesFromISBN(code);

			//it is ISBN-10 so return it as is
			if (IsValidISBN10(code))
				return code;

			if (IsValidISBN13(code))
			{
				//it is EAN-13 StartValues = 978
				//eg. 9780932350409 (13 digit) format, 
				//so convert to ISBN-10 before adding
				code = ConvertISBN13ToISBN10(code);
				if (IsValidISBN10(code))
					return code;
				else
					return string.Empty;
			}
			else
			{
				//The barcode isn't an ISBN
				return string.Empty;
			}
		}

		public static string ConvertISBN13ToISBN10(string code)
		{

			code = code.Trim();
			code = code.Replace("-", "");
			code = code.Remove(0, 3);

			if (code.Length != 10)
				return string.Empty;

			string newCheckChar =
				CalculateChecksumForISBN10(code);

			//remove the existing checkchar
			code = code.Remove(code.Length - 1, 1);
			code = code + newCheckChar;

			if (IsValidISBN10(code))
				return code;
			else
				return string.Empty;
		}

		public static string CalculateChecksumForISBN10(string code)
		{
			code = code.Trim();
			code = code.Replace("-", "");
			code = code.Remove(code.Length - 1, 1);

			//removes any non-numeric chars so the loop below doesnt fail
			code = Regex.Replace(code, @"\D", string.Empty);

			if (code.Length != 9)
				return string.Empty;

			int i;
			decimal total;

			for (i = 1, total = 0; i <= code.Length; i++)
				total += (Convert.ToInt32(code.Substring(i - 1, 1)) * (11 - i));

			decimal result = 0;

			total = (total / 11);

			if (total % 11 != 0)
				result = 11 - Math.Ceiling((total - Math.Truncate(total)) * 10);

			if (result == 10)
				return "X";

			if (result == 11)
				return "0";

			return result.ToString();
		}

		/// <summary>
		/// returns true if it is
		/// EAN = 13 digits
		/// </summary>
		public static bool IsValidBarcode(string code)
		{
			//starts with 978

			if(code.Length != 13)
				return false;

			string startChar = code.Substring(0,3);

			if(startChar == "978")
				return true;
			else
				return false;
		}

		public static bool IsValidISBN10(string code)
		{
			code = code.Trim();
			code = code.Replace("-", "");

			if (code.Length != 10)
				return false;

			string checkChar = code.Substring(code.Length - 1,1);
			int total = 0;

			int n;
			for (int i = 1; i <= 9; i++)
			{
				if (int.TryParse(code.Substring(i-1,1),out n))
					total += (Convert.ToInt16(n) * (11 - i));
				else
					return false;
			}

			if (checkChar.ToUpper().Equals("X"))
				total += 10;
			else if (int.TryParse(checkChar, out n))
				total += n;
			else
				return false;

			return (total % 11 == 0);
		}

		/// <summary>
		/// caters for the first 12 digits
		/// </summary>
		public static int CalculateChecksumForISBN13(string code)
		{
			code = code.Trim();
			code = code.Replace("-", "");
			code = code.Remove(code.Length - 1,1);

			if (Regex.IsMatch(code, @"\D"))
				return -1;

			if (code.Length != 12)
				return -1;

			if (code.Substring(0, 3) != "978")
				return -1;

			int total = 0;
			int i = 0;
			int n;

			for (i = 0; i < 12; i++)
			{
				if (!int.TryParse(code[i].ToString(), out n))
					return -1;

				total += i % 2 == 0 ? n : n * 3;
			}

			int ret = 10 - (total % 10);

			return ret % 10;
		}

		public static bool IsValidISBN13(string code)
		{
			code = code.Trim();
			code = code.Replace("-", "");

			if (Regex.IsMatch(code, @"\D"))
				return false;

			if (code.Length != 13)
				return false;

			if (code.Substring(0, 3) != "978")
				return false;

			int total = 0;
			int mult = 1;
			int i = 0;
			int cur;

			for (i = 0; i < 12; i++)
			{
				cur = int.Parse(code.Substring(i, 1));

				if (mult == 1)
				{
					total += (cur * mult);
					mult = 3;
				}
				else if (mult == 3)
				{
					total += (cur * mult);
					mult = 1;
				}
			}

			int mod = total % 10;
			int ret = (10 - mod) % 10;

			if (code.Substring(12) == ret.ToString())
				return true;
			else
				return false;
		}

		/// <summary>
		/// converts ISBN-10 to ISBN-13
		/// works for valid ISBN-10 codes
		/// </summary>
		public static string ConvertISBN10ToISBN13(string code)
		{
			if (!IsValidISBN10(code))
				return string.Empty;

			code = "978" + code;
			string newCheckChar = CalculateChecksumForISBN13(code).ToString();

			//remove the existing checkchar
			code = code.Remove(code.Length - 1, 1);
			code = code + newCheckChar;

			if (IsValidISBN13(code))
				return code;
			else
				return string.Empty;
		}

		#endregion ISBN Methods

		#region Configuration Methods

		/// <summary>
		/// retrieves the database connection string
		/// </summary>
		public static string GetDatabaseConnectionString()
		{
			return Setting.Database.ConnectionString;
		}

		public static string GetSharedSettingsFolder()
		{
			string oldRootFolderPath = Setting.User.PathOfSharedFolder;
			oldRootFolderPath =
				oldRootFolderPath + @"\Library Express";

			//if the existing folder is valid
			//then return it as is
			if (Helper.DoesFolderExist(oldRootFolderPath))
				return oldRootFolderPath;
			else
			{
				//try the common settings folder
				string commonFolder = GetCommonSettingsFolder();
				if (Helper.DoesFolderExist(commonFolder))
					return commonFolder;
				else
					return string.Empty;
			}
		}

		//C# IMPROVEMENT! (08-Aug-2009)

		/// <summary>
		/// returns true if existing folder with common
		/// settings needed by the software
		/// </summary>
		public static bool DoesSharedSettingsFolderExist()
		{
			string oldRootFolderPath =
				Setting.User.PathOfSharedFolder;
			oldRootFolderPath =
				oldRootFolderPath + @"\Library Express";
			
			//if the existing folder is valid
			//then return it as is
			if (Helper.DoesFolderExist(oldRootFolderPath))
				return true;
			else
				return false;
		}

		public static bool CreateSharedSettingsFolder(
			string rootFolderPath)
		{
			try
			{
				if (!Helper.DoesFolderExist(rootFolderPath))
					Helper.CreateFolder(rootFolderPath);

				//let's throw a media folder in the	mix while we are at it
				Helper.CreateFolder(rootFolderPath + @"\Media");

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool DoesMediaFolderExistinFolder(
			string rootFolderPath)
		{
			if (Helper.DoesFolderExist(rootFolderPath + @"\Media"))
				return true;
			else
				return false;
		}

		public static bool IsValidSharedSettingsFolder(
			string rootFolderPath)
		{
			if (!Helper.DoesFolderExist(rootFolderPath))
				return false;
			else
				return true;
		}
		//END C# IMPROVEMENT! (08-Aug-2009)

		public static string GetPersonalSettingsFolder()
		{
			string folderPath =
				Environment.GetFolderPath(
				Environment.SpecialFolder.Personal);
			folderPath += @"\Library Express";

			return folderPath;
		}

		//C# IMPROVEMENT! (08-Aug-2009)

		public static bool DoesPersonalSettingsFolderExist()
		{
			string folderPath =
				Environment.GetFolderPath(
				Environment.SpecialFolder.Personal);
			folderPath += @"\Library Express";

			if(Helper.DoesFolderExist(folderPath))
				return true;
			else
				return false;
		}

		public static bool CreatePersonalSettingsFolder()
		{
			try
			{
				string folderPath =
					Environment.GetFolderPath(
					Environment.SpecialFolder.Personal);
				folderPath += @"\Library Express";

				Helper.CreateFolder(folderPath);

				//let's throw a media folder in the mix while we are at it
				Helper.CreateFolder(folderPath + @"\Media");

				//let's throw a templates folder in the mix while we are at it
				Helper.CreateFolder(folderPath + @"\Templates");

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static string GetMediaFolder()
		{
			string mediaFolder = Setting.User.PathOfSharedFolder;
			mediaFolder += @"\Media";

			if(Helper.DoesFolderExist(mediaFolder))
				return mediaFolder;
			else
			{
				return string.Empty;
			}
		}

		public static string GetDefaultMediaFolder()
		{
			//get the media folder in the common settings folder
			string mediaFolder = GetCommonSettingsFolder();
			mediaFolder += @"\Media";

			return mediaFolder;
		}

		public static string GetCommonSettingsFolder()
		{
			string folderPath =
				Environment.GetFolderPath(
				Environment.SpecialFolder.CommonApplicationData);
			folderPath += @"\Library Express";

			return folderPath;
		}

		public static bool DoesCommonSettingsFolderExist()
		{
			string folderPath =
				Environment.GetFolderPath(
				Environment.SpecialFolder.CommonApplicationData);
			folderPath += @"\Library Express";

			return Helper.DoesFolderExist(folderPath);
		}

		public static void CreateCommonSettingsFolder()
		{
			string folderPath =
				Environment.GetFolderPath(
				Environment.SpecialFolder.CommonApplicationData);
			folderPath += @"\Library Express";
			Helper.CreateFolder(folderPath);
		}

		public static string GetTemplatesFolder()
		{
			string folderPath =
				GetPersonalSettingsFolder();
			folderPath += @"\Templates";

			return folderPath;
		}

		public static string GetTempFolder()
		{
			return Environment.GetEnvironmentVariable("TEMP");
		}

		/// <summary>
		/// returns the folder that the software was
		/// executed from
		/// </summary>
		public static string GetCurrentFolder()
		{
			return Directory.GetCurrentDirectory();
		}

		/// <summary>
		/// retrieves the file path for a template file
		/// </summary>
		public static string GetTemplateFileNameForMediaType(string mediaType)
		{
			string fileName = "";

			if(mediaType == "PRINT")
				fileName = "Print";

			if(mediaType == "MOVIE")
				fileName = "Movie";

			if(mediaType == "MUSIC")
				fileName = "Music";

			return fileName;
		}

		public static bool DoesFolderExist(string directoryPath)
		{
			try
			{
				return Directory.Exists(directoryPath);
			}
			catch(Exception)
			{
				//System.ArgumentNullException - directoryPath is a null reference.
				//System.ArgumentException - directoryPath is an empty string (""), contains only white space, or contains one or more invalid characters defined in the System.IO.Path.InvalidPathChars property -or- directoryPath contains a colon (":") that is not part of a volume identifier (for example, "c:\").
				//System.NotSupportedException - directoryPath refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.
				//System.ArgumentException - directoryPath contains one or more of the invalid characters defined in GetInvalidPathChars().
				//System.ArgumentNullException - path is null.
				//System.ArgumentException - path is the empty string (""), contains only white space, or contains one or more of the invalid characters defined in GetInvalidPathChars().
				//System.Security.SecurityException - The caller does not have the required permission.
				//System.ArgumentOutOfRangeException - path is not a valid temporary file name.
				//System.IO.IOException - path is a zero-length string, contains only white space, or contains one or more of the invalid characters defined in GetInvalidPathChars().
				//System.ArgumentException - path is null.
				//System.IO.IOException - An I/O error occurred while creating the directory.
				//System.UnauthorizedAccessException - The caller does not have code access permission to create the folder.
				//System.IO.PathTooLongException
				return false;
			}
		}

		public static bool CreateFolder(string directoryPath)
		{
			try
			{
				Directory.CreateDirectory(directoryPath);
				return true;
			}
			catch(Exception)
			{
				//The caller does not have the required permission.
				//Access to path is denied.
				//path is a file.
				//-or-
				//A network error has occurred.

				//System.ArgumentException
				//System.IO.FileNotFoundException
				//path is null.
				//path is the empty string ("").
				//path contains the name of an existing file.
				//path refers to a non-file device, such as "con:", "com1:", "lpt1:", etc.
				//System.IO.IOException
				//System.IO.DirectoryNotFoundException
				//path is a zero-length string, contains only white space, or contains one or more of the invalid characters defined in System.IO.Path.GetInvalidPathChars().
				return false;
			}
		}

		public static bool DoesFileExist(string fileName)
		{
			try
			{
				return File.Exists(fileName);
			}
			catch(Exception)
			{
				//The caller does not have the required permission.
				//System.ArgumentException - The path parameter is a zero-length string, contains only white space, or contains one or more of the invalid characters defined in System.IO.Path.GetInvalidPathChars.
				//System.ArgumentNullException - path is null.
				//System.IO.PathTooLongException - (.NET Compact Framework only) The specified path, file name, or both exceed the system-defined maximum length.
				//System.UnauthorizedAccessException - path is a directory.
				return false;
			}
		}

		/// <summary>
		/// attempts to create a local copy of an existing
		/// static stored file, the client may decide to clean
		/// up this file later when they are finished
		/// with it (or not)
		/// </summary>
		/// <returns>the physical filepath name of the new copied file
		/// or string.empty if it has failed</returns>
		public static string CopyToMediaFolder(
			string sourceFile,
			string DestinationFile)
		{
			try
			{
				//get the extension so that I can reattach it later
				string fileExtension = Path.GetExtension(sourceFile);

				//attach the extension to the destination file name
				DestinationFile += fileExtension;

				File.Copy(sourceFile, DestinationFile, true);
				return DestinationFile;
			}
			catch(Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// copies the incoming file to the folder that is
		/// specified by the destination file string (full path)
		/// </summary>
		public static bool CopyFile(
			string sourceFile,
			string DestinationFile)
		{
			try
			{
				File.Copy(sourceFile, DestinationFile, true);
				return true;
			}
			catch(FileNotFoundException fileNotFound)
			{
				Log.AddException("CopyFile():", fileNotFound);
				return false;
			}
			catch(Exception ex)
			{
				Log.AddException("CopyFile():",ex);
				return false;
			}
		}

		public static bool OpenFile(string fileName)
		{
			try
			{
				Process.Start(fileName);
				return true;
			}
			catch
			{
				// Mono's shell execute hands no document or address to the desktop's opener: xdg-open
				// gets it, with the path separators that MONO_IOMAP maps for this program alone.
				return Environment.OSVersion.Platform == PlatformID.Unix && OpenFileWithArgs("xdg-open", "\"" + fileName.Replace('\\', '/') + "\"");
			}
		}

		public static bool OpenFileWithArgs(string fileName, string arguments)
		{
			try
			{
				ProcessStartInfo processInfo =
					new ProcessStartInfo();

				Process.Start(fileName, arguments);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool DeleteFile(string fileName)
		{
			try
			{
				if(DoesFileExist(fileName))
					File.Delete(fileName);

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// opens the help file
		/// </summary>
		public static bool OpenHelpFile()
		{
			string helpFile;

			//always looks in the current folder first
			helpFile =
				Path.Combine(
				Helper.GetCurrentFolder(),
				"LE.chm");
			if(Helper.DoesFileExist(helpFile))
				return Helper.OpenFile(helpFile);

			//otherwise check the common settings folder
			helpFile =
				Path.Combine(
				Helper.GetCommonSettingsFolder(),
				"LE.chm");
			if(Helper.DoesFileExist(helpFile))
				return Helper.OpenFile(helpFile);

			//otherwise no help file was found
			return false;
		}

		/// <summary>
		/// opens the incoming topic of the help file
		/// </summary>
		public static bool OpenHelpTopic(Control control, string topic)
		{
			try
			{
				// Mono's Help.ShowHelp opens no topic; the help viewer xchm opens it by its own address.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
					return GetHelpFilepath() != string.Empty && OpenFileWithArgs("xchm", "\"file:" + GetHelpFilepath() + "#xchm:/" + topic + "\"");

				//topic = the .htm topic inside the help file
				Help.ShowHelp(
					control,
					GetHelpFilepath(),
					HelpNavigator.Topic,
					topic);
				
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
			}
		}

		/// <summary>
		/// gets the file path to the help file
		/// </summary>
		public static string GetHelpFilepath()
		{
			string helpFile;

			//always looks in the current folder first
			helpFile =
				Path.Combine(
				Helper.GetCurrentFolder(),
				"LE.chm");
			if(Helper.DoesFileExist(helpFile))
				return helpFile;

			//otherwise check the common settings folder
			helpFile =
				Path.Combine(
				Helper.GetCommonSettingsFolder(),
				"LE.chm");
			if(Helper.DoesFileExist(helpFile))
				return helpFile;

			//otherwise no help file was found
			return string.Empty;
		}

		public static bool IsHelpFileOpen()
		{
			//the try-catch stops exceptions from being thrown while the DLL looks to see what is running on the system.
			Process[] myProcesses = Process.GetProcesses();
			foreach (Process myPr in myProcesses)
			{
				try
				{
					if (myPr.MainModule.ModuleName == "hh.exe")
						if(myPr.MainWindowTitle == "Library Express")
							return true;
				}
				catch
				{
				}
			}

			return false;
		}

		#endregion Configuration Methods

		#region File Methods

		/// <summary>
		/// URLs sourced from the net versus file view are
		/// defined as paths that start with "http://"
		/// </summary>
		public static bool IsFileURL(string fileName)
		{
			fileName = fileName.ToUpper();
			return fileName.StartsWith("http://".ToUpper());
		}

		public static bool IsFileInTempDirectory(string sourceFileName)
		{
			if(sourceFileName == string.Empty)
			{
				ArgumentNullException theException =
					Log.ArgumentNullException(
					null, null,
					"sourceFileName");
				throw theException;
			}

			sourceFileName = Path.GetFullPath(sourceFileName).ToUpper();

			//path portion plus file portion
			string fileName =
				Environment.GetEnvironmentVariable("TEMP")
				+ @"\" 
				+ Path.GetFileName(sourceFileName);
			
			fileName = Path.GetFullPath(fileName).ToUpper();

			return (sourceFileName.Equals(fileName));
		}

		//for files in IE Temp directory
		public static bool IsFileInIETempDirectory(
			string sourceFileName)
		{
			sourceFileName = sourceFileName.ToUpper();

			if(sourceFileName.Contains("TEMPORARY INTERNET FILES"))
				return true;
			else
				return false;
		}

		public static bool IsFileInMediaFolder(string sourceFileName)
		{
			if(sourceFileName == string.Empty)
			{
				ArgumentNullException theException =
					Log.ArgumentNullException(
					null, null,
					"sourceFileName");
				throw theException;
			}

			//if it was a relative path then make into an absolute path
			if(!Path.IsPathRooted(sourceFileName))
			{
				//absolute path portion plus file portion
				sourceFileName =
					Helper.GetMediaFolder()
					+ @"\" 
					+ Path.GetFileName(sourceFileName);

				sourceFileName = Path.GetFullPath(sourceFileName).ToUpper();
			}
			else
			{
				sourceFileName = sourceFileName.ToUpper();
			}

			//path portion plus file portion
			string fileName =
				Helper.GetMediaFolder()
				+ @"\" 
				+ Path.GetFileName(sourceFileName);
			
			fileName = Path.GetFullPath(fileName).ToUpper();

			return (sourceFileName.Equals(fileName));
		}

		public static string GetDefaultBrowser()
		{
			string result="";
			RegistryKey key = null;
			try
			{
				key =
					Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);
				//trim off quotes
				result =	key.GetValue(null).ToString().ToLower().Replace("\"","");
				if(!result.EndsWith("exe"))
					//get only the exe name
					result =result.Substring(0,result.LastIndexOf(".exe")+4);
			}
			finally
			{
				if(key!=null) key.Close();
			}
			return result;
		}

		/// <summary>
		/// retrieves the filename without the extension
		/// from the passed in argument
		/// </summary>
		public static string GetFilenameWithoutExt(string FileName)
		{
			if(FileName == string.Empty)
			{
				ArgumentNullException theException =
					Log.ArgumentNullException(
					null, null,
					"FileName");
				throw theException;
			}

			return Path.GetFileNameWithoutExtension(FileName);
		}

		public static string GetUserDictionaryFilePath()
		{
			string personalDictionaryPath =
				GetPersonalSettingsFolder() + @"\" + @"Dictionary.dict";
			return personalDictionaryPath;
		}

		#endregion File Methods

		/// <summary>
		/// opens a new support message in the default mail client
		/// </summary>
		public static void OpenSupportEmail()
		{
			OpenDefaultMailClient("support@helpdesk.example", "Library Express");
		}

		/// <summary>
		/// opens the default mail client with a new message
		/// to the incoming recipient with the incoming subject
		///</summary>
		public static void OpenDefaultMailClient(string recpient, string subject)
		{
			//the code to call for mail app
			//to the user
			string actionLink =
				"mailto:{0}?subject={1}";

			actionLink =
				String.Format(actionLink,
				recpient, subject);

			//start the mail app through the system's opener, as links are
			OpenFile(actionLink);
		}

		/// <summary>
		/// returns true if the Collection Browser is installed
		/// from the ClickOnce package the software includes
		/// </summary>
		public static bool IsCollectionBrowserInstalled()
		{
			string vendor = "Library Express";
			string produceName = "Library Express Collection Browser";

			string strVendorFolder =
				Path.Combine(
				Environment.GetFolderPath(
				Environment.SpecialFolder.Programs),
				vendor);

			string strShortcut = Path.Combine(
				strVendorFolder,
				produceName) + ".appref-ms";

			if(File.Exists(strShortcut))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// opens the Collection Browser application 
		/// reference if installed
		/// </summary>
		public static void OpenCollectionBrowser()
		{
			string vendor = "Library Express";
			string produceName = "Library Express Collection Browser";

			string strVendorFolder =
				Path.Combine(
				Environment.GetFolderPath(
				Environment.SpecialFolder.Programs),
				vendor);

			string strShortcut = Path.Combine(
				strVendorFolder,
				produceName) + ".appref-ms";

			if(File.Exists(strShortcut))
				Helper.OpenFile(strShortcut);
		}

		#region Encryption Methods

		/// <summary>
		/// generates a SHA1 hash of the incoming text
		/// </summary>
		public static string HashEncryptText(string text)
		{
			SHA1 sha1 = new SHA1Managed();
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] stream = null;
			StringBuilder sb = new StringBuilder();
			stream = sha1.ComputeHash(encoding.GetBytes(text));

			for (int i = 0, n = stream.Length; i < n; i++)
			{
				sb.Append(String.Format("{0,2:x}", stream[i]).Replace(" ", "0"));
			}

			return sb.ToString();
		}

		/// <summary>
		/// encrypts password for secure storage
		/// (23-May-2007)
		/// </summary>
		public static string EncryptString(string InputText)
		{
			if (InputText == string.Empty)
				return "";

			string Key =
				"ENCRYPTION_KEY_PLACEHOLDER";

			//Encrypt the message with AES using this key
			RijndaelManaged rm = new RijndaelManaged();

			byte[] inputBytes =
				System.Text.Encoding.Unicode.GetBytes(InputText);

			byte[] salt =
				Encoding.ASCII.GetBytes(Key.Length.ToString());

			PasswordDeriveBytes keyBytes =
				new PasswordDeriveBytes(Key, salt);

			ICryptoTransform Transform =
				rm.CreateEncryptor(keyBytes.GetBytes(32), keyBytes.GetBytes(16));

			MemoryStream memStream = new MemoryStream();
			CryptoStream cryptoStream =
				new CryptoStream(memStream, Transform, CryptoStreamMode.Write);

			cryptoStream.Write(inputBytes, 0, inputBytes.Length);
			cryptoStream.FlushFinalBlock();

			byte[] cryptoBytes = memStream.ToArray();
			memStream.Close();
			cryptoStream.Close();

			string Output =
			   System.Convert.ToBase64String(cryptoBytes);

			return Output;
		}

		/// <summary>
		/// decrypts password for secure storage
		/// (23-May-2007)
		/// </summary>
		public static string DecryptString(string InputText)
		{
			try
			{
				//short circuit code if encountering blank password fields
				if (InputText == string.Empty)
					return "";

				string Key = "ENCRYPTION_KEY_PLACEHOLDER";

				RijndaelManaged rm = new RijndaelManaged();

				//C# ADDITION! (12-Dec-2008)
				//changed in order to make sure that the encryption wasn't
				//throwing exceptions for text that wasnt properly encrypted
				byte[] inputBytes = Convert.FromBase64String(InputText);
				byte[] salt =
					Encoding.ASCII.GetBytes(Key.Length.ToString());

				PasswordDeriveBytes keyBytes =
					new PasswordDeriveBytes(Key, salt);

				ICryptoTransform transform =
					rm.CreateDecryptor(keyBytes.GetBytes(32), keyBytes.GetBytes(16));

				MemoryStream memStream = new MemoryStream(inputBytes);
				CryptoStream cryptoStream = new CryptoStream(memStream, transform,
					CryptoStreamMode.Read);

				Byte[] cryptoBytes = new Byte[inputBytes.Length];

				int i = cryptoStream.Read(cryptoBytes, 0, cryptoBytes.Length);

				memStream.Close();
				cryptoStream.Close();

				string output =
					Encoding.Unicode.GetString(cryptoBytes, 0, i);

				return output;
			}
			catch
			{
				//this is ugly but if for some reason you cant decrypt a value,
				//then give the user a chance to fix it!
				return string.Empty;
			}
		}
		#endregion Encryption Methods

		/// <summary>
		/// grants full rights to the incoming file for the incoming
		/// user
		/// </summary>
		public static bool AddAccessForAccountOnFileObject(
			string filepath,
			NTAccount account)
		{
			BusyForm d = new BusyForm();

			try
			{
				//show them user in terms they can understand
				d.Show();
				Application.DoEvents();

				DirectoryInfo di = new DirectoryInfo(filepath);

				//get the current security for the db file
				DirectorySecurity ds = di.GetAccessControl();

				ds.AddAccessRule(
					new FileSystemAccessRule(
					account,
					FileSystemRights.Modify,
					InheritanceFlags.ContainerInherit,
					PropagationFlags.None,
					AccessControlType.Allow));

				ds.AddAccessRule(
					new FileSystemAccessRule(
					account,
					FileSystemRights.Modify,
					InheritanceFlags.ObjectInherit,
					PropagationFlags.None,
					AccessControlType.Allow));

				di.SetAccessControl(ds);
				return true;
			}
			catch
			{
				//ok... the data might just be in use
				return false;
			}
			finally
			{
				//because it finished
				d.Hide();
				d.Dispose();
			}
		}

		public static NTAccount GetNetworkServiceAccount()
		{
			try
			{
				System.Security.Principal.SecurityIdentifier sid =
					new System.Security.Principal.SecurityIdentifier(
					System.Security.Principal.WellKnownSidType.NetworkServiceSid,
					null);

				System.Security.Principal.NTAccount account =
					(NTAccount)sid.Translate(typeof(NTAccount));

				return account;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// retrieves colors from the program
		/// </summary>
		public static System.Drawing.Color GetAppColour(string colour)
		{
			//this can be extended to other colours as well
			//in the future
			if(colour == "ALTERNATEGRIDROW")
				return System.Drawing.Color.FromArgb(247, 248, 253);

			//otherwise return the error colors
			return System.Drawing.Color.FromArgb(0);
		}

		public static System.Drawing.Color GetVistaColour()
		{
			return
				System.Drawing.Color.FromArgb(244, 244, 244);
		}

		/// <summary>
		/// determines if there are enough proxy properties set in the configuration
		/// for a web request to be made
		/// </summary>
		public static bool UseProxySettings()
		{
			string server = Setting.Global.ProxyServer;
			int port = Setting.Global.ProxyPort;

			if((server.Trim() != string.Empty) &&
				(port > 0))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Creates a WebProxy object to allow programmatic access
		/// to the web through a proxy server.
		/// If no proxy server has been configured, null is returned
		/// </summary>
		public static WebProxy GetProxySettings()
		{
			if(UseProxySettings() == false)
				return null;

			string proxyServerName = Setting.Global.ProxyServer;
			int proxyPort = Setting.Global.ProxyPort;

			WebProxy webProxy = new WebProxy();

			webProxy.Address = new System.Uri(
				proxyServerName + ":" + proxyPort.ToString());

			//if I am using default credentials to access the internet
			//set the web proxy to match such a situation!
			if(Setting.Global.UseDefaultProxyCredentials == true)
			{
				webProxy.UseDefaultCredentials = true;
			}
			else
			{
				webProxy.UseDefaultCredentials = false;
				string username = Setting.Global.ProxyUsername;
				string password = Setting.Global.ProxyPassword;

				System.Net.ICredentials networkCredential =
					new System.Net.NetworkCredential(username, password);

				webProxy.Credentials = networkCredential;
			}

			return webProxy;
		}

		#region Printing

		public static void Print(PrintDocument document)
		{
			if(!IsPrinterInstalled())
				return;

			//show the page setup dialog
			PageSetupDialog pageSetupDialog;
			PrintDialog printDialog;

			pageSetupDialog = new PageSetupDialog();
			printDialog = new PrintDialog();
			pageSetupDialog.Document = document;

			if( pageSetupDialog.ShowDialog() == DialogResult.OK )
			{
				document.PrinterSettings = pageSetupDialog.PrinterSettings;

				//print
				printDialog.Document = document;
				
				//we do not want to show the user dialogs
				printDialog.Document.Print();
			}

			pageSetupDialog.Dispose();
			printDialog.Dispose();
		}

		public static void PrintPreview(PrintDocument document)
		{
			if(!IsPrinterInstalled())
				return;

			PrintPreviewDialog dialog;
			
			dialog = new PrintPreviewDialog();
			dialog.Document = document;

			//set the size and zoom of the preview dialog
			dialog.Width = Screen.PrimaryScreen.Bounds.Width;
			dialog.Height = Screen.PrimaryScreen.Bounds.Height;
			dialog.PrintPreviewControl.Zoom = 1;

			dialog.ShowDialog();
			dialog.Dispose();
		}

		/// <summary>
		/// returns true if a printer is installed
		/// </summary>
		public static bool IsPrinterInstalled()
		{
			try
			{
				if(PrinterSettings.InstalledPrinters.Count > 0)
					return true;
				else
					return false;
			}
			catch
			{
				return false;
			}
		}

		#endregion Printing

		/// <summary>
		/// writes the amount of memory allocated for the application
		/// to the log
		/// </summary>
		[ConditionalAttribute("DEBUG")]
		public static void WriteMemory()
		{
			//number of producers
			try
			{
				PerformanceCounter pcount = new PerformanceCounter(
					".NET CLR Memory",
					"# total committed bytes",
					"LE.vshost");
				long rawPcount = pcount.NextSample().RawValue;
				Log.AddMessage("# committed bytes: " + rawPcount);
			}
			catch
			{
			}
		}
	}
}
