// Stand-in for the program's runtime library: a small working replacement, not the original.
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
	/// <summary>
	/// Converts only from string and int, and lacks operators such as minus and less-than, all of
	/// which Small Basic's Primitive has.
	/// </summary>
	public struct Primitive
	{
		private readonly string text;

		private readonly Dictionary<string, Primitive> items;

		private Primitive(string text, Dictionary<string, Primitive> items)
		{
			this.text = text;
			this.items = items;
		}

		public Primitive this[Primitive index]
		{
			get
			{
				Primitive value;
				return items != null && items.TryGetValue(index.ToString(), out value) ? value : default(Primitive);
			}
		}

		public static implicit operator Primitive(string text)
		{
			return new Primitive(text, null);
		}

		public static implicit operator Primitive(int number)
		{
			return new Primitive(number.ToString(CultureInfo.InvariantCulture), null);
		}

		public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
		{
			Dictionary<string, Primitive> items = array.items == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.items);
			items[index.ToString()] = value;
			return new Primitive(null, items);
		}

		public static Primitive operator +(Primitive left, Primitive right)
		{
			decimal a, b;
			if (TryNumber(left, out a) && TryNumber(right, out b))
			{
				return (a + b).ToString(CultureInfo.InvariantCulture);
			}
			return left.ToString() + right.ToString();
		}

		public static bool operator ==(Primitive left, Primitive right)
		{
			return Compare(left, right) == 0;
		}

		public static bool operator !=(Primitive left, Primitive right)
		{
			return Compare(left, right) != 0;
		}

		public static bool operator <=(Primitive left, Primitive right)
		{
			return Compare(left, right) <= 0;
		}

		public static bool operator >=(Primitive left, Primitive right)
		{
			return Compare(left, right) >= 0;
		}

		private static int Compare(Primitive left, Primitive right)
		{
			decimal a, b;
			if (TryNumber(left, out a) && TryNumber(right, out b))
			{
				return a.CompareTo(b);
			}
			return string.CompareOrdinal(left.ToString(), right.ToString());
		}

		private static bool TryNumber(Primitive value, out decimal number)
		{
			return decimal.TryParse(value.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
		}

		/// <summary>
		/// An array prints as empty text here; Small Basic prints its entries as key=value pairs.
		/// </summary>
		public override string ToString()
		{
			return text ?? "";
		}
	}
}
