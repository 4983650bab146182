/*
 * Reads five comma-separated lines from itemdata.txt and eight from salesdata.txt, splits each
 * line into fields, and prints an item table and a sales table in the text window. The first loop
 * stores raw lines and their lengths in str[n] and length[n], with n = 1 for items and n = 2 for
 * sales. The second loop walks each line character by character and appends its fields in order to
 * the flat arrays linesp (items) and linesp1 (sales). Later loops regroup those fields into keyed
 * records in str before printing.
 */
using Microsoft.SmallBasic;
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;
internal sealed class _SmallBasicProgram
{
	private static Primitive n;

	private static Primitive i;

	private static Primitive str;

	private static Primitive length;

	private static Primitive t;

	private static Primitive j;

	private static Primitive @char;

	private static Primitive code;

	private static Primitive line;

	private static Primitive linesp;

	private static Primitive linesp1;

	private static Primitive counter;

	private static Primitive k;

	private static Primitive salesCounter;

	internal static void _Main()
	{
		SmallBasicApplication.BeginProgram();
		TextWindow.ForegroundColor = "darkcyan";
		n = 1;
		while (n <= 2)
		{
			if (n == 1)
			{
				i = 1;
				while (i <= 5)
				{
					// The inner call writes the line into row str[n] at index i, and the outer
					// call stores that updated row back into str at n; both steps are needed to
					// set a nested array element.
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(File.ReadLine("itemdata.txt", i), str[n], i), str, n);
					length = Primitive.SetArrayValue(Primitive.SetArrayValue(Text.GetLength(str[n][i]), length[n], i), length, n);
					i += 1;
				}
			}
			else
			{
				i = 1;
				while (i <= 8)
				{
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(File.ReadLine("salesdata.txt", i), str[n], i), str, n);
					length = Primitive.SetArrayValue(Primitive.SetArrayValue(Text.GetLength(str[n][i]), length[n], i), length, n);
					i += 1;
				}
			}
			n += 1;
		}
		// t is a running field index that is not reset between item lines, so linesp holds every
		// item field in one sequence.
		t = 1;
		n = 1;
		while (n <= 2)
		{
			if (n == 1)
			{
				i = 1;
				while (i <= 5)
				{
					j = 1;
					while (j <= length[n][i])
					{
						@char = Text.GetSubText(str[n][i], j, 1);
						code = Text.GetCharacterCode(@char);
						// The last character of a line closes the final field, which has no comma
						// after it, so that field is still stored.
						if (j == length[n][i])
						{
							line = Text.Append(line, @char);
							linesp = Primitive.SetArrayValue(line, linesp, t);
							t += 1;
							line = "";
						}
						if (code != 44 & j != length[n][i])
						{
							line = Text.Append(line, @char);
						}
						else if (code == 44)
						{
							// Item fields of seven characters or fewer get three trailing spaces
							// to widen the printed columns; sales fields are stored unpadded.
							if (Text.GetLength(line) <= 7)
							{
								line += "   ";
							}
							linesp = Primitive.SetArrayValue(line, linesp, t);
							line = "";
							t += 1;
						}
						j += 1;
					}
					i += 1;
				}
			}
			else
			{
				// t restarts at 1 so linesp1 is numbered from 1, separately from linesp.
				t = 1;
				i = 1;
				while (i <= 8)
				{
					j = 1;
					while (j <= length[n][i])
					{
						@char = Text.GetSubText(str[n][i], j, 1);
						code = Text.GetCharacterCode(@char);
						if (j == length[n][i])
						{
							line = Text.Append(line, @char);
							linesp1 = Primitive.SetArrayValue(line, linesp1, t);
							line = "";
							t += 1;
						}
						if (code != 44 & j != length[n][i])
						{
							line = Text.Append(line, @char);
						}
						else if (code == 44)
						{
							linesp1 = Primitive.SetArrayValue(line, linesp1, t);
							line = "";
							t += 1;
						}
						j += 1;
					}
					i += 1;
				}
			}
			n += 1;
		}
		// counter reads linesp four fields per record, so record t takes fields 4t-3 to 4t; record
		// 2, for example, takes fields 5 to 8. The grouping depends on each item line giving
		// exactly four fields.
		counter = 1;
		t = 1;
		while (t <= 5)
		{
			k = 1;
			while (k <= 4)
			{
				if (k == 1)
				{
					// Rows 1 to 5 of str, which held the raw lines, now also receive the named
					// keys.
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(linesp[counter], str[t], "ItemNo"), str, t);
				}
				else if (k == 2)
				{
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(linesp[counter], str[t], "ItemCode"), str, t);
				}
				else if (k == 3)
				{
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(linesp[counter], str[t], "StockQty"), str, t);
				}
				else if (k == 4)
				{
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(linesp[counter], str[t], "PriceUnit"), str, t);
				}
				counter += 1;
				k += 1;
			}
			t += 1;
		}
		TextWindow.WriteLine("*************************************************************************");
		TextWindow.WriteLine("Item Name       Item Code       Stock QUantity       Price Unit");
		TextWindow.WriteLine("*************************************************************************");
		t = 1;
		while (t <= 5)
		{
			TextWindow.WriteLine(" " + str[t]["ItemNo"] + "         " + str[t]["ItemCode"] + "            " + str[t]["StockQty"] + "              " + str[t]["PriceUnit"]);
			t += 1;
		}
		TextWindow.WriteLine("*************************************************************************");
		TextWindow.WriteLine(" ");
		// Sales records take three fields each, so record t uses linesp1 entries 3t-2 to 3t;
		// record 8 uses entries 22 to 24.
		salesCounter = 1;
		t = 1;
		while (t <= 8)
		{
			k = 1;
			while (k <= 3)
			{
				if (k == 1)
				{
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(linesp1[salesCounter], str[t], "SalesDate"), str, t);
				}
				else if (k == 2)
				{
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(linesp1[salesCounter], str[t], "ItemCode"), str, t);
				}
				else if (k == 3)
				{
					str = Primitive.SetArrayValue(Primitive.SetArrayValue(linesp1[salesCounter], str[t], "SalesQty"), str, t);
				}
				salesCounter += 1;
				k += 1;
			}
			t += 1;
		}
		TextWindow.WriteLine("*************************************************************************");
		TextWindow.WriteLine("Sales Data       Item Code       SalesQty  ");
		TextWindow.WriteLine("*************************************************************************");
		t = 1;
		while (t <= 8)
		{
			TextWindow.WriteLine(" " + str[t]["SalesDate"] + "        " + str[t]["ItemCode"] + "             " + str[t]["SalesQty"]);
			t += 1;
		}
		// Waits for a key press so the tables stay visible before the program ends.
		TextWindow.PauseIfVisible();
		SmallBasicApplication.EndProgram();
	}
}
