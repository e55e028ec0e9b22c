/*
 * The tables and flags that My_TreeNode builds the settings tree from. A connected reader reports
 * them; LoadSourceTable reads the same values from a parameter file.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;

namespace RFID_Utility
{
	/// <summary>
	/// Shared state of the program: the parameter table, the string table and the reader's flags.
	/// </summary>
	public static class MyFunction
	{
		/// <summary>
		/// One node's metadata, kept in its Tag by My_TreeNode.
		/// </summary>
		public struct SetTagArray
		{
			public short PointS;
			public byte[] TN_Place;
			public short TabIndex;
			public byte[] InputStructure;
		}

		/// <summary>
		/// Parameter values by TabIndex; row 1 holds the reader's values.
		/// </summary>
		public static byte[,] SetTabParameter = new byte[3, 1960];
		/// <summary>
		/// Which parameters were loaded; row 2 marks those that the reader reported.
		/// </summary>
		public static bool[,] CheckTabIsLoad = new bool[3, 1960];
		/// <summary>
		/// The string table: line N + 1 of Language.txt in the program's folder is string N.
		/// </summary>
		public static string[] LanguageCollectStr = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.txt"));
		/// <summary>
		/// The TabIndex of every editable node of the last build, in creation order.
		/// </summary>
		public static short[] MyAutoRun = new short[1960];
		/// <summary>
		/// How many entries of MyAutoRun the last build filled.
		/// </summary>
		public static short MyAutoTotalRun;

		// The reader's flags, set by LoadSourceTable; all start at 0 or false.
		public static byte SourceTableLoad;
		public static byte bRunSetOccultation;
		public static byte bRunSetBlock;
		public static byte bRunSetAdvanced;
		public static byte MyAutoRun_Type;
		public static byte IsRun_RFID_Type;
		public static bool WriteTagS;
		public static bool NameTagS;
		public static bool IsNew_Read;
		/// <summary>
		/// The reader's firmware version, such as "3.1".
		/// </summary>
		public static string FirmwareVersion = "";

		/// <summary>
		/// The major number of FirmwareVersion: 3 for "3.1", 0 when it is empty.
		/// </summary>
		public static int CheckVersion()
		{
			return (int)Conversion.Val(FirmwareVersion);
		}

		/// <summary>
		/// Reads a parameter file of key=value lines; blank lines and lines that start with # are
		/// skipped. A numeric key N sets SetTabParameter[1, N] and marks CheckTabIsLoad[2, N]; any
		/// other key names a field of this class, which gets the value in that field's type.
		/// </summary>
		public static void LoadSourceTable(string FileName)
		{
			foreach (var Line in File.ReadAllLines(FileName))
			{
				if (Line.Trim() == "" || Line.StartsWith("#"))
					continue;
				var Pair = Line.Split('=');
				short Index;
				if (short.TryParse(Pair[0], out Index))
				{
					SetTabParameter[1, Index] = byte.Parse(Pair[1]);
					CheckTabIsLoad[2, Index] = true;
				}
				else
				{
					var Field = typeof(MyFunction).GetField(Pair[0]);
					Field.SetValue(null, Convert.ChangeType(Pair[1], Field.FieldType));
				}
			}
		}
	}
}
