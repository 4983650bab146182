// Stand-in for the program's runtime library: a small working replacement, not the original.
using System;
using System.Linq;

namespace Microsoft.SmallBasic.Library
{
	public static class Text
	{
		public static Primitive GetLength(Primitive text)
		{
			return text.ToString().Length;
		}

		/// <summary>
		/// A start or length past the end throws here, while Small Basic's GetSubText returns only
		/// the part that fits, or empty text.
		/// </summary>
		public static Primitive GetSubText(Primitive text, Primitive start, Primitive length)
		{
			return text.ToString().Substring(int.Parse(start.ToString()) - 1, int.Parse(length.ToString()));
		}

		public static Primitive GetCharacterCode(Primitive character)
		{
			return character.ToString()[0];
		}

		public static Primitive Append(Primitive text1, Primitive text2)
		{
			return text1.ToString() + text2.ToString();
		}
	}

	public static class File
	{
		public static Primitive ReadLine(Primitive filePath, Primitive lineNumber)
		{
			string path = filePath.ToString();
			return System.IO.File.Exists(path) ? System.IO.File.ReadLines(path).ElementAtOrDefault(int.Parse(lineNumber.ToString()) - 1) ?? "" : "";
		}
	}

	public static class TextWindow
	{
		private static bool shown;

		/// <summary>
		/// This property can only be set here; Small Basic's ForegroundColor can also be read.
		/// </summary>
		public static Primitive ForegroundColor
		{
			set
			{
				Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true);
			}
		}

		public static void WriteLine(Primitive data)
		{
			Console.WriteLine(data.ToString());
			shown = true;
		}

		public static void PauseIfVisible()
		{
			if (shown)
			{
				Console.WriteLine("Press any key to continue...");
				if (!Console.IsInputRedirected)
				{
					Console.ReadKey(true);
				}
			}
		}
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	public static class SmallBasicApplication
	{
		public static void BeginProgram()
		{
			// A console needs nothing set up before the program runs.
		}

		public static void EndProgram()
		{
			Console.ResetColor();
		}
	}
}
