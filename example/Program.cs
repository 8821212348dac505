/*
 * Reads the JSON file named by the first argument into ConfigJson with Newtonsoft.Json and prints
 * the version, the scripts, then each CDR, CNT and SIG action entry with its fields. Main checks
 * each list for null before walking it, and the two helpers do the same for field and word lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace MeldaDor
{
	/// <summary>
	/// Reads a configuration document into ConfigJson and prints what it holds.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			// With no arguments only the usage line is printed and no file is read.
			if (args.Length == 0)
			{
				Console.WriteLine("usage: dotnet run --project example -- CONFIG.json");
				return;
			}
			ConfigJson config = JsonConvert.DeserializeObject<ConfigJson>(File.ReadAllText(args[0]));
			Console.WriteLine("version: " + config.version);
			if (config.script != null)
			{
				foreach (string script in config.script)
				{
					Console.WriteLine("script: " + script);
				}
			}
			// A document without an action object stops after the scripts, and each action list is
			// checked on its own because any of them may be missing.
			if (config.action == null)
			{
				return;
			}
			if (config.action.CDR != null)
			{
				foreach (CDRInfo cdr in config.action.CDR)
				{
					Console.WriteLine("CDR match=" + cdr.match);
					PrintFields(cdr.field);
				}
			}
			if (config.action.CNT != null)
			{
				foreach (CNTInfo cnt in config.action.CNT)
				{
					Console.WriteLine("CNT period=" + cnt.period + " match=" + cnt.match + " groupby=" + Join(cnt.groupby));
					PrintFields(cnt.field);
				}
			}
			if (config.action.SIG != null)
			{
				foreach (SIGInfo sig in config.action.SIG)
				{
					Console.WriteLine("SIG start=" + sig.start + " stop=" + sig.stop);
					PrintFields(sig.field);
				}
			}
		}

		private static void PrintFields(List<Field> fields)
		{
			if (fields == null)
			{
				return;
			}
			foreach (Field field in fields)
			{
				Console.WriteLine("  field " + field.name + " func=" + field.func + " cond=" + Join(field.cond));
			}
		}

		/// <summary>
		/// Words are joined with commas, so ['eq','exist'] prints as eq,exist and a null list
		/// prints as nothing.
		/// </summary>
		private static string Join(List<string> words)
		{
			return words == null ? "" : string.Join(",", words);
		}
	}
}
