/*
 * Checks that the database, as the shared fixture left it after the program's own update, has a
 * stored procedure for every procedure name the program passes to a command. The names come from
 * walking the IL of each method and constructor in DataObject's module, using OpCodes for opcode
 * lengths and OperandSize for operand lengths. The procedures present come from a sysobjects
 * query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using Xunit;

namespace LE.Tests
{
	// The database the program ships and its server, through LE's own classes.
	[Collection(DatabaseCollection.Name)]
	public class DatabaseTests
	{
		private readonly DatabaseFixture database;

		public DatabaseTests(DatabaseFixture database)
		{
			this.database = database;
		}

		[Fact]
		public void TheBaseDatabaseUpdatedByTheProgramHoldsEveryProcedureItCalls()
		{
			Assert.Empty(database.UpdateErrors);
			Assert.True(database.UpdateSucceeded);
			Assert.Equal(10030, Helper.GetDatabaseVersion());

			StringList errors = new StringList();
			DataTable procedures = DataObject.OpenQuery("SELECT name FROM sysobjects WHERE xtype = 'P'", ref errors);
			Assert.Equal("", errors.Text);
			HashSet<string> present = new HashSet<string>(procedures.Rows.Cast<DataRow>().Select(r => (string)r["name"]), StringComparer.OrdinalIgnoreCase);

			List<string> called = ProcedureNamesInProgram();
			// If the scan found no names, the next assertion would pass with nothing checked; this
			// floor stops that.
			Assert.True(called.Count > 300, called.Count + " procedure names found in LE.exe");
			Assert.Empty(called.Where(name => !present.Contains(name)));
		}

		/// <summary>
		/// The stored procedure names in LE.exe: the string constants shaped as Entity_Operation in
		/// each method of the program that runs a command (DataObject's Open and Execute, a new
		/// SqlCommand or SqlDataAdapter).
		/// </summary>
		private static List<string> ProcedureNamesInProgram()
		{
			// Keys are each opcode's Value, so a two-byte opcode is found under 0xFE00 combined
			// with its second byte, as the loop below builds it.
			Dictionary<short, OpCode> opCodes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
				.Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);
			// One underscore between two parts that each start with a capital: "Loan_Save"
			// matches, while "loan_save" and "A_B_C" do not.
			Regex shape = new Regex("^[A-Z][A-Za-z0-9]*_[A-Z][A-Za-z0-9]*$");
			BindingFlags all = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
			HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			Module module = typeof(DataObject).Module;
			foreach (Type type in module.GetTypes())
				foreach (MethodBase method in type.GetMethods(all).Cast<MethodBase>().Concat(type.GetConstructors(all)))
				{
					byte[] il = method.GetMethodBody()?.GetILAsByteArray();
					List<string> texts = new List<string>();
					bool runsCommand = false;
					for (int i = 0; il != null && i < il.Length;)
					{
						// A first byte of 0xFE marks a two-byte opcode, so both bytes form the
						// key; otherwise the single byte does.
						OpCode op = il[i] == 0xFE ? opCodes[(short)(0xFE00 | il[i + 1])] : opCodes[il[i]];
						i += op.Size;
						if (op == OpCodes.Ldstr)
							texts.Add(module.ResolveString(BitConverter.ToInt32(il, i)));
						else if (op == OpCodes.Call || op == OpCodes.Callvirt || op == OpCodes.Newobj)
						{
							MethodBase called = module.ResolveMethod(BitConverter.ToInt32(il, i), type.IsGenericType ? type.GetGenericArguments() : null, method.IsGenericMethod ? method.GetGenericArguments() : null);
							// One such call marks the whole method, so every matching string in it
							// is kept, whether it comes before or after the call.
							runsCommand |= called.DeclaringType == typeof(DataObject) && (called.Name == "Open" || called.Name == "Execute")
								|| called.IsConstructor && (called.DeclaringType == typeof(System.Data.SqlClient.SqlCommand) || called.DeclaringType == typeof(System.Data.SqlClient.SqlDataAdapter));
						}
						// A switch operand is a 4-byte count followed by that many 4-byte targets,
						// so a switch with 3 targets skips 4 + 12 = 16 bytes.
						i += op.OperandType == OperandType.InlineSwitch ? 4 + 4 * BitConverter.ToInt32(il, i) : OperandSize(op.OperandType);
					}
					if (runsCommand)
						names.UnionWith(texts.Where(t => shape.IsMatch(t)));
				}
			return names.OrderBy(n => n).ToList();
		}

		/// <summary>
		/// Gives the byte length of each operand kind in the IL encoding; every kind not listed,
		/// such as tokens, InlineI and InlineBrTarget, takes 4 bytes.
		/// </summary>
		private static int OperandSize(OperandType type)
		{
			switch (type)
			{
				case OperandType.InlineNone: return 0;
				case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: return 1;
				case OperandType.InlineVar: return 2;
				case OperandType.InlineI8: case OperandType.InlineR: return 8;
				default: return 4;
			}
		}
	}
}
