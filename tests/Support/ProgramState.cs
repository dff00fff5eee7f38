/*
 * What LE's start-up (mainForm) has done before any command runs, done once for the tests that
 * drive commands: the personal settings folder exists, TEMP names a folder (the
 * program writes its temporary files there; start.sh sets it), and the default user is signed in
 * as the start-up does when no log-on is asked for. Call Ensure() after the database fixture is up.
 */
using System;
using System.IO;

namespace LE.Tests
{
	public static class ProgramState
	{
		public static void Ensure()
		{
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TEMP")))
				Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath().TrimEnd('/'));
			Helper.CreatePersonalSettingsFolder();
			if (Security.MembershipRole == null)
				Security.Initialize(User.GetDefaultUser());
		}
	}
}
