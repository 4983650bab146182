/*
 * Checks the program end to end by running its built assembly in a throwaway folder seeded with
 * item and sales files, then matching the console text. Each fact calls Run again, so each one
 * gets its own process and its own folder. The expected rows use uneven spacing, so the output
 * must match character for character, with spaces and line breaks included.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
	// Runs the built program through its own start in a folder holding the two data files.
	private static string Run()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		// Five items given as name, code, count and price, which the stock test expects back in
		// this order.
		File.WriteAllText(Path.Combine(folder, "itemdata.txt"), "Notebook,NB01,120,2.50\nPen,PN02,300,0.80\nHighlighter,HL03,75,1.20\nGlue,GL04,20,0.90\nStapler,ST05,40,3.10\n");
		// Eight sales given as date, code and quantity, which the second test expects as the last
		// rows.
		File.WriteAllText(Path.Combine(folder, "salesdata.txt"), "2026-01-05,NB01,12\n2026-01-05,PN02,30\n2026-01-06,HL03,8\n2026-01-07,GL04,15\n2026-01-07,ST05,3\n2026-01-08,PN02,25\n2026-01-09,NB01,6\n2026-01-10,HL03,10\n");
		// Program.dll is looked up beside the test assembly, so the program must be built into the
		// same output folder.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Program.dll"));
		start.WorkingDirectory = folder;
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process process = Process.Start(start))
		{
			// With input redirected and closed, the stub's pause prints its prompt but skips the
			// key wait, so the process can exit.
			process.StandardInput.Close();
			// Reading all output before WaitForExit keeps a full output pipe from stalling the
			// child process.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			// The folder is removed before the exit code is checked, so a failed assertion still
			// leaves nothing behind.
			Directory.Delete(folder, true);
			Assert.Equal(0, process.ExitCode);
			return output;
		}
	}

	[Fact]
	public void PrintsStockTable()
	{
		Assert.Contains(
			" Notebook         NB01               120                 2.50\n" +
			" Pen            PN02               300                 0.80\n" +
			" Highlighter         HL03               75                 1.20\n" +
			" Glue            GL04               20                 0.90\n" +
			" Stapler            ST05               40                 3.10\n", Run());
	}

	[Fact]
	public void PrintsSalesTableThenPauses()
	{
		// The pause prompt appears only because a line was written earlier, and it must directly
		// follow the last sales row.
		Assert.EndsWith(
			" 2026-01-05        NB01             12\n" +
			" 2026-01-05        PN02             30\n" +
			" 2026-01-06        HL03             8\n" +
			" 2026-01-07        GL04             15\n" +
			" 2026-01-07        ST05             3\n" +
			" 2026-01-08        PN02             25\n" +
			" 2026-01-09        NB01             6\n" +
			" 2026-01-10        HL03             10\n" +
			"Press any key to continue...\n", Run());
	}
}
