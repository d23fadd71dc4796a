/*
 * Converts DateTime values to and from Persian (Solar Hijri) calendar strings through .NET's
 * PersianCalendar, spells numbers and money amounts as Persian words, and swaps ASCII digits with
 * Extended Arabic-Indic digits. Every method is static and the class holds no fields; each
 * calendar method builds its own PersianCalendar, so calls need no particular order. The display
 * methods depend on the DisplayData values NumberLanguage, DateLanguage and FormatMoney, where a
 * value of 1 selects the ASCII-digit or Gregorian branch. Spelling goes through a chain:
 * FormatMoneyAmount calls ConvertNumberToWords, which splits the digits into three-digit groups
 * for ConvertThreeDigitsToWords, which in turn uses HundredsDigitToWords and
 * ConvertNumberGroupToWords.
 */
using System;
using System.Globalization;
using static ValdaLor.Code.Utils;

namespace Formatting
{
	class PersianCalendarHelper
	{
		#region شمسی

		#region ToPersian Date

		/// <summary>
		/// این فانکشن تاریخ داده شده را با نام برج مربوطه باز می گرداند
		/// </summary>
		/// <param name="date">تاریخ مورد نظر</param>
		public static string FormatLongPersianDate(DateTime date)
		{
			// The month is left unpadded so GetPersianMonthName can match it directly. For
			// example, Persian 1402-07-05 becomes "5/مهر/1402", with the day first and no zero
			// padding.
			System.Globalization.PersianCalendar pcalender = new System.Globalization.PersianCalendar();

			string year = pcalender.GetYear(date).ToString();
			string month = pcalender.GetMonth(date).ToString();
			string day = pcalender.GetDayOfMonth(date).ToString();

			return day + "/" + GetPersianMonthName(month) + "/" + year;
		}

		public static string FormatPersianDateNumeric(DateTime date)
		{
			System.Globalization.PersianCalendar pcalender = new System.Globalization.PersianCalendar();

			string year = pcalender.GetYear(date).ToString();
			// Month and day are padded to two digits, so Persian 1402-07-05 becomes "1402/07/05".
			string month = pcalender.GetMonth(date).ToString("00");
			string day = pcalender.GetDayOfMonth(date).ToString("00");

			return year + "/" + month + "/" + day;
		}

		#endregion

		#region ToPersian Name

		public static string SpellHundredsNumber(int num)
		{
			// Splits num into a remainder below 100 and a count of hundreds. For 305, the
			// remainder "5" becomes the ordinal word from ConvertTwoDigitsToWords and the result
			// is "پنجم/3". A remainder of 0 or above 12 gives an empty word, such as "/3" for 350.
			int lenNum = num / 100;
			return ConvertTwoDigitsToWords((num % 100).ToString()) + "/" + lenNum.ToString();
		}

		public static string SpellTensNumber(int num)
		{
			// Only a remainder of 1 to 4 yields a word, because UnitDigitToWords maps no other
			// digit. For 23, the result is "سه/2", and 25 gives "/2".
			int lenNum = num / 10;
			return UnitDigitToWords((num % 10).ToString()) + "/" + lenNum.ToString();
		}

		public static string SpellHundredsWithTens(int num)
		{
			// The remainder is looked up as a month number, so 1207 gives "مهر/12". Remainders of
			// 0 or above 12 produce an empty name.
			int lenNum = num / 100;
			return GetPersianMonthName((num % 100).ToString()) + "/" + lenNum.ToString();
		}

		public static string SpellTensWithUnits(int num)
		{
			// Same split as SpellTensNumber, but it uses ordinals: 32 gives "دوم/3", and a unit
			// digit above 4 gives an empty word.
			int lenNum = num / 10;
			return DigitToOrdinal((num % 10).ToString()) + "/" + lenNum.ToString();
		}

		public static string ConvertTwoDigitsToWords(string num)
		{
			string Return = "";
			// The match is on exact strings. "1" to "9" are accepted with or without a leading
			// zero, and "10" to "12" only as written. Any other input, including "00" or "13",
			// falls through to the empty string.
			switch (num)
			{
				case "1":
				case "01":
					Return = "اول";
					break;
				case "2":
				case "02":
					Return = "دوم";
					break;
				case "3":
				case "03":
					Return = "سوم";
					break;
				case "4":
				case "04":
					Return = "چهارم";
					break;
				case "5":
				case "05":
					Return = "پنجم";
					break;
				case "6":
				case "06":
					Return = "ششم";
					break;
				case "7":
				case "07":
					Return = "هفتم";
					break;
				case "8":
				case "08":
					Return = "هشتم";
					break;
				case "9":
				case "09":
					Return = "نهم";
					break;
				case "10":
					Return = "دهم";
					break;
				case "11":
					Return = "یازدهم";
					break;
				case "12":
					Return = "دوازدهم";
					break;
			}
			return Return;
		}

		public static string UnitDigitToWords(string num)
		{
			string Return = "";
			// Only the four strings "1" to "4" are mapped to cardinal words. Anything else,
			// including padded forms like "01", returns empty.
			switch (num)
			{
				case "1":
					Return = "یک";
					break;
				case "2":
					Return = "دو";
					break;
				case "3":
					Return = "سه";
					break;
				case "4":
					Return = "چهار";
					break;
			}
			return Return;
		}

		public static string DigitToOrdinal(string num)
		{
			string Return = "";
			// The ordinal counterpart of UnitDigitToWords, limited to "1" through "4" with no
			// padded forms.
			switch (num)
			{
				case "1":
					Return = "اول";
					break;
				case "2":
					Return = "دوم";
					break;
				case "3":
					Return = "سوم";
					break;
				case "4":
					Return = "چهارم";
					break;
			}
			return Return;
		}

		/// <summary>
		/// این فانکشن فارسی حروف همه ماه های شمسی را باز می گرداند
		/// </summary>
		/// <param name="month">شماره یک ماه</param>
		public static string GetPersianMonthName(string month)
		{
			// Both "7" and "07" are accepted, so this works with GetMonth().ToString() and with
			// ToString("00") output. Any text outside 1 to 12 returns an empty string rather than
			// throwing.
			if (month == "1" || month == "01")
				return "فروردین";
			else if (month == "2" || month == "02")
				return "اردیبهشت";
			else if (month == "3" || month == "03")
				return "خرداد";
			else if (month == "4" || month == "04")
				return "تیر";
			else if (month == "5" || month == "05")
				return "مرداد";
			else if (month == "6" || month == "06")
				return "شهریور";
			else if (month == "7" || month == "07")
				return "مهر";
			else if (month == "8" || month == "08")
				return "آبان";
			else if (month == "9" || month == "09")
				return "آذر";
			else if (month == "10")
				return "دی";
			else if (month == "11")
				return "بهمن";
			else if (month == "12")
				return "اسفند";
			else
				return "";
		}

		#endregion

		#region DayOfWeek

		/// <summary>
		/// این فانکشن تاریخ را گرفته و فارسی حروف روز هفته مربوط به آن تاریخ را بر می گرداند
		/// </summary>
		/// <param name="date">تاریخ مورد نظر</param>
		public static string GetPersianDayName(DateTime date)
		{
			string day = "";

			// The switch covers all seven DayOfWeek values, so the empty initial value is only
			// returned for an out-of-range enum value.
			switch (date.DayOfWeek)
			{
				case DayOfWeek.Friday:
					day = "جمعه";
					break;
				case DayOfWeek.Monday:
					day = "دوشنبه";
					break;
				case DayOfWeek.Saturday:
					day = "شنبه";
					break;
				case DayOfWeek.Sunday:
					day = "یکشنبه";
					break;
				case DayOfWeek.Thursday:
					day = "پنجشنبه";
					break;
				case DayOfWeek.Tuesday:
					day = "سه شنبه";
					break;
				case DayOfWeek.Wednesday:
					day = "چهارشنبه";
					break;
			}
			return day;
		}

		#endregion

		public static string FormatNumberForDisplay(string nat)
		{
			// Besides switching digit script, this swaps the decimal mark. Under Persian digits,
			// "3.5" becomes "۳/۵". Under ASCII digits, "۳/۵" becomes "3.5".
			if (DisplayData.NumberLanguage == 1)
				return ToEnglishDigits(nat).Replace('/', '.');
			else
				return ToPersianDigits(nat).Replace('.', '/');
		}

		public static string FormatNumberText(string nat)
		{
			// Same digit choice as FormatNumberForDisplay, but it leaves '.' and '/' unchanged.
			if (DisplayData.NumberLanguage == 1)
				return ToEnglishDigits(nat);
			else
				return ToPersianDigits(nat);
		}

		/// <summary>
		/// این فانکشن تاریخ را برای نمایش در برنامه تبدیل می کند
		/// </summary>
		/// <param name="date"></param>
		public static string FormatDateForDisplay(DateTime date)
		{
			// In the DateLanguage == 1 branch, ToString uses the current culture's calendar and
			// date separator, because '/' in a custom format is replaced by the culture separator.
			// Every other value gives the Persian "yyyy/MM/dd" form.
			if (DisplayData.DateLanguage == 1)
				return date.ToString("yyyy/MM/dd");
			else
				return FormatPersianDateNumeric(date);
		}

		/// <summary>
		/// این فانکشن تاریخ و زمان را برای نمایش در برنامه تبدیل می کند
		/// </summary>
		/// <param name="date"></param>
		public static string FormatDateTimeForDisplay(DateTime date)
		{
			// The Persian branch puts the time before the date, as in "14:30 - 1402/07/05". The
			// other branch follows the current culture with the time last.
			if (DisplayData.DateLanguage != 1)
				return date.ToString("HH:mm") + " - " + FormatPersianDateNumeric(date);
			else
				return date.ToString("yyyy/MM/dd HH:mm");
		}

		public static string FormatDateShort(DateTime date)
		{
			// The separators are literal hyphens, so the result contains no '/' or ':' characters,
			// for example "2023-09-27 14-30-05".
			return date.ToString("yyyy-MM-dd HH-mm-ss");
		}

		/// <summary>
		/// تبدیل رشته عدد به کاراکتر فارسی
		/// </summary>
		/// <param name="str"></param>
		public static string ToPersianDigits(string str)
		{
			// Adding 1728 moves '0'..'9' (U+0030 to U+0039) onto '۰'..'۹' (U+06F0 to U+06F9). For
			// example, '5' (53) becomes 1781, which is '۵'. Other characters are copied unchanged,
			// and null or empty input returns "".
			if (string.IsNullOrEmpty(str))
				return "";
			string strRes = "";
			foreach (char c in str)
				if (c >= '0' && c <= '9')
					strRes += ((char)((int)c + 1728)).ToString();
				else
					strRes += c.ToString();
			return strRes;
		}

		public static char DigitToPersianChar(char ch)
		{
			// Single-character form of ToPersianDigits, using the same 1728 offset.
			if (ch >= '0' && ch <= '9')
				return (char)((int)ch + 1728);
			else
				return ch;
		}

		public static string ToEnglishDigits(string str)
		{
			// Reverses ToPersianDigits by subtracting 1728. Only U+06F0 to U+06F9 are converted,
			// so Arabic-Indic digits in the U+0660 range pass through unchanged.
			if (string.IsNullOrEmpty(str))
				return "";
			string strRes = "";
			foreach (char c in str)
				if (c >= '۰' && c <= '۹')
					strRes += ((char)((int)c - 1728)).ToString();
				else
					strRes += c.ToString();
			return strRes;
		}

		public static char DigitToEnglishChar(char ch)
		{
			if (ch >= '۰' && ch <= '۹')
				return (char)((int)ch - 1728);
			else
				return ch;
		}

		/// <summary>
		/// تبدیل ساعت به دقیقه
		/// </summary>
		/// <param name="str"></param>
		public static int ParseTimeToMinutes(string str)
		{
			// Reads "H:mm" as hours and minutes, so "08:30" gives 8*60+30 = 510. Any part after a
			// second colon is ignored. Input without a colon throws IndexOutOfRangeException, and
			// a non-numeric part throws FormatException.
			string[] Parts = str.Split(':');
			int Hour = int.Parse(Parts[0]);
			int Minutes = int.Parse(Parts[1]);
			return Hour * 60 + Minutes;
		}

		/// <summary>
		/// تبدیل دقیقه به ساعت
		/// </summary>
		/// <param name="minute"></param>
		public static string FormatMinutesAsTime(int minute)
		{
			// Inverse of ParseTimeToMinutes: 510 gives "08:30". Hours are not wrapped at 24, so
			// 1500 gives "25:00".
			return (minute / 60).ToString("00") + ":" + (minute % 60).ToString("00");
		}

		public static string FormatPersianDateCompact(DateTime date)
		{
			// Produces an eight-digit key with no separators, such as "14020705", so the strings
			// sort in date order.
			System.Globalization.PersianCalendar pcalender = new System.Globalization.PersianCalendar();

			string year = pcalender.GetYear(date).ToString();
			string month = pcalender.GetMonth(date).ToString("00");
			string day = pcalender.GetDayOfMonth(date).ToString("00");


			return year + month + day;
		}

		public static string FormatPersianDateLong(DateTime date)
		{
			System.Globalization.PersianCalendar pcalender = new System.Globalization.PersianCalendar();

			// Day and year are spelled out in words through ConvertNumberToWords, and the month is
			// named, giving a "day/month/year" string made of words.
			string year = pcalender.GetYear(date).ToString();
			string month = pcalender.GetMonth(date).ToString();
			string day = pcalender.GetDayOfMonth(date).ToString();
			year = ConvertNumberToWords(year).Replace("14", "۱۴");
			day = ConvertNumberToWords(day);
			month = GetPersianMonthName(month);

			return day + "/" + month + "/" + year;
		}

		public static DateTime ParsePersianDate(string str)
		{
			PersianCalendar theCalendar = new PersianCalendar();
			// Expects "year/month/day" in the Persian calendar and returns the matching Gregorian
			// DateTime at midnight. Missing parts, non-numeric parts or an invalid date such as
			// month 13 throw.
			string[] Parts = str.Split('/');
			return new DateTime(int.Parse(Parts[0]), int.Parse(Parts[1]), int.Parse(Parts[2]), theCalendar);
		}

		public static bool IsValidPersianDate(string str)
		{
			// Uses the same construction as ParsePersianDate, but any exception, including one
			// from a null string, yields false. The constructed value is not used.
			try
			{
				PersianCalendar theCalendar = new PersianCalendar();
				string[] Parts = str.Split('/');
				DateTime theDate = new DateTime(int.Parse(Parts[0]), int.Parse(Parts[1]), int.Parse(Parts[2]), theCalendar);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static int GetPersianMonthNumber(string Name)
		{
			int Return = 1;
			// Maps twelve exact, case-sensitive strings to 1 to 12, so "BMN." and "bMN." give
			// different months. Any other input, including null, returns 1, which is the same
			// result as the first entry.
			switch (Name)
			{
				case "dsp.":
					Return = 1;
					break;
				case "ivj.":
					Return = 2;
					break;
				case "chn.":
					Return = 3;
					break;
				case "sh3":
					Return = 4;
					break;
				case "lvj.":
					Return = 5;
					break;
				case "sup.":
					Return = 6;
					break;
				case "dln.":
					Return = 7;
					break;
				case "BMN.":
					Return = 8;
					break;
				case "bMN.":
					Return = 9;
					break;
				case "pdl.":
					Return = 10;
					break;
				case "dvj.":
					Return = 11;
					break;
				case "inj.":
					Return = 12;
					break;
				default:
					Return = 1;
					break;
			}
			return Return;
		}

		/// <summary>
		/// Maps a single hundreds digit to its Persian word. "0", and anything unmatched, gives an
		/// empty string.
		/// </summary>
		public static string HundredsDigitToWords(string Str)
		{
			string Return = "";
			switch (Str)
			{
				case "0":
					Return = "";
					break;
				case "1":
					Return = "صد";
					break;
				case "2":
					Return = "دویست";
					break;
				case "3":
					Return = "سیصد";
					break;
				case "4":
					Return = "چهارصد";
					break;
				case "5":
					Return = "پانصد";
					break;
				case "6":
					Return = "ششصد";
					break;
				case "7":
					Return = "هفتصد";
					break;
				case "8":
					Return = "هشتصد";
					break;
				case "9":
					Return = "نهصد";
					break;
				default:
					Return = "";
					break;
			}
			return Return;
		}

		public static string ConvertNumberGroupToWords(string strDate)
		{
			if (strDate.Length == 0)
				return "";
			else if (strDate.Length == 1)
				strDate = "0" + strDate;
			// A one-character input is zero-padded, so "5" and "05" both give "پنج". "00", an
			// empty string and anything over two characters give "".
			switch (strDate)
			{
				case "00":
					return "";
				case "01":
					return "یک";
				case "02":
					return "دو";
				case "03":
					return "سه";
				case "04":
					return "چهار";
				case "05":
					return "پنج";
				case "06":
					return "شش";
				case "07":
					return "هفت";
				case "08":
					return "هشت";
				case "09":
					return "نه";
				case "10":
					return "ده";
				case "11":
					return "یازده";
				case "12":
					return "دوازده";
				case "13":
					return "سیزده";
				case "14":
					return "چهارده";
				case "15":
					return "پانزده";
				case "16":
					return "شانزده";
				case "17":
					return "هفده";
				case "18":
					return "هجده";
				case "19":
					return "نوزده";
				case "20":
					return "بیست";
				case "21":
					return "بیست و یک";
				case "22":
					return "بیست و دو";
				case "23":
					return "بیست و سه";
				case "24":
					return "بیست و چهار";
				case "25":
					return "بیست و پنج";
				case "26":
					return "بیست و شش";
				case "27":
					return "بیست و هفت";
				case "28":
					return "بیست و هشت";
				case "29":
					return "بیست و نه";
				case "30":
					return "سی";
				case "31":
					return "سی و یک";
				case "32":
					return "سی و دو";
				case "33":
					return "سی و سه";
				case "34":
					return "سی و چهار";
				case "35":
					return "سی و پنج";
				case "36":
					return "سی و شش";
				case "37":
					return "سی و هفت";
				case "38":
					return "سی و هشت";
				case "39":
					return "سی و نه";
				case "40":
					return "چهل";
				case "41":
					return "چهل و یک";
				case "42":
					return "چهل و دو";
				case "43":
					return "چهل و سه";
				case "44":
					return "چهل و چهار";
				case "45":
					return "چهل و پنج";
				case "46":
					return "چهل و شش";
				case "47":
					return "چهل و هفت";
				case "48":
					return "چهل و هشت";
				case "49":
					return "چهل و نه";
				case "50":
					return "پنجاه";
				case "51":
					return "پنجاه و یک";
				case "52":
					return "پنجاه و دو";
				case "53":
					return "پنجاه و سه";
				case "54":
					return "پنجاه و چهار";
				case "55":
					return "پنجاه و پنج";
				case "56":
					return "پنجاه و شش";
				case "57":
					return "پنجاه و هفت";
				case "58":
					return "پنجاه و هشت";
				case "59":
					return "پنجاه و نه";
				case "60":
					return "شصت";
				case "61":
					return "شصت و یک";
				case "62":
					return "شصت و دو";
				case "63":
					return "شصت و سه";
				case "64":
					return "شصت و چهار";
				case "65":
					return "شصت و پنج";
				case "66":
					return "شصت و شش";
				case "67":
					return "شصت و هفت";
				case "68":
					return "شصت و هشت";
				case "69":
					return "شصت و نه";
				case "70":
					return "هفتاد";
				case "71":
					return "هفتاد و یک";
				case "72":
					return "هفتاد و دو";
				case "73":
					return "هفتاد و سه";
				case "74":
					return "هفتاد و چهار";
				case "75":
					return "هفتاد و پنج";
				case "76":
					return "هفتاد و شش";
				case "77":
					return "هفتاد و هفت";
				case "78":
					return "هفتاد و هشت";
				case "79":
					return "هفتاد و نه";
				case "80":
					return "هشتاد";
				case "81":
					return "هشتاد و یک";
				case "82":
					return "هشتاد و دو";
				case "83":
					return "هشتاد و سه";
				case "84":
					return "هشتاد و چهار";
				case "85":
					return "هشتاد و پنج";
				case "86":
					return "هشتاد و شش";
				case "87":
					return "هشتاد و هفت";
				case "88":
					return "هشتاد و هشت";
				case "89":
					return "هشتاد و نه";
				case "90":
					return "نود";
				case "91":
					return "نود و یک";
				case "92":
					return "نود و دو";
				case "93":
					return "نود و سه";
				case "94":
					return "نود و چهار";
				case "95":
					return "نود و پنج";
				case "96":
					return "نود و شش";
				case "97":
					return "نود و هفت";
				case "98":
					return "نود و هشت";
				case "99":
					return "نود و نه";
			}
			return "";
		}

		public static string ConvertThreeDigitsToWords(string str)
		{
			if (str.Length == 0)
				return "";
			// Pads the input to three digits, so "5" is treated as "005". "000" returns empty, so
			// zero groups add nothing.
			if (str.Length == 1)
				str = "00" + str;
			if (str.Length == 2)
				str = "0" + str;
			if (str == "000")
				return "";
			string strtext = "";
			// The " و " joiner is added only when both the hundreds digit and the last two digits
			// are non-zero. "305" gives "سیصد و پنج", "300" gives "سیصد", and "045" gives "چهل و
			// پنج".
			if (str.Substring(1, 2) != "00" && str.Substring(0, 1) != "0")
				strtext = " و ";
			return HundredsDigitToWords(str.Substring(0, 1)) + strtext + ConvertNumberGroupToWords(str.Substring(1, 2));
		}

		public static string ConvertNumberToWords(string AmountString)
		{
			string Str = "";
			if (AmountString.Length == 0)
				return "کمتر از یک ریال";
			// Left-padding to 15 digits splits the number into five three-digit groups at offsets
			// 0, 3, 6, 9 and 12, each followed by its scale word. An empty input returns a fixed
			// phrase instead of the zero word.
			AmountString = AmountString.PadLeft(15, '0');
			if (AmountString == "000000000000000")
				return "صفر";
			// Example: "1402" pads to "000000000001402". Group "001" becomes "یک هزار", a joiner
			// follows because "402" is non-zero, and the result is "یک هزار و چهارصد و دو".
			if (AmountString.Substring(0, 3) != "000")
			{
				Str = Str + ConvertThreeDigitsToWords(AmountString.Substring(0, 3)) + " بیلیون";
				if (AmountString.Substring(3, 12) != "000000000000" && AmountString.Substring(3, 3) != "000")
					Str = Str + " و ";
			}
			if (AmountString.Substring(3, 3) != "000")
			{
				Str = Str + ConvertThreeDigitsToWords(AmountString.Substring(3, 3)) + " میلیارد";
				if (AmountString.Substring(6, 9) != "000000000")
					Str = Str + " و ";
			}
			else if (AmountString.Substring(0, 3) != "000")
			{
				Str = Str + " و ";
			}
			if (AmountString.Substring(6, 3) != "000")
			{
				Str = Str + ConvertThreeDigitsToWords(AmountString.Substring(6, 3)) + " میلیون";
				if (AmountString.Substring(9, 6) != "000000")
					Str = Str + " و ";
			}
			if (AmountString.Substring(9, 3) != "000")
			{
				Str = Str + ConvertThreeDigitsToWords(AmountString.Substring(9, 3)) + " هزار";
				if (AmountString.Substring(12, 3) != "000")
					Str = Str + " و ";
			}
			if (AmountString.Substring(12, 3) != "000")
				Str = Str + ConvertThreeDigitsToWords(AmountString.Substring(12, 3));
			// Removes a trailing joiner left by the group steps above, so the example above
			// returns "یک بیلیون".
			if (Str.EndsWith(" و "))
				return Str.Substring(0, Str.Length - 3);
			return Str;
		}

		/// <summary>
		/// Spells an amount in words according to DisplayData.FormatMoney. Zero or above rounds to
		/// a multiple of 10^FormatMoney, and a negative value spells that many decimal places.
		/// Math.Round uses banker's rounding by default, so a whole amount of 2.5 becomes 2.
		/// </summary>
		public static string FormatMoneyAmount(double Amount)
		{
			// Decimal places (a negative FormatMoney) keep the fraction for DecimalPart below.
			if (DisplayData.FormatMoney >= 0)
				Amount = (long)Math.Round(Amount);
			long WholeAmount;
			string Str = "";
			int DecimalPlace = DisplayData.FormatMoney;
			// The sign is removed before spelling and a prefix word is written instead, so the
			// value that follows is always non-negative.
			if (Amount < 0)
			{
				Amount = Amount * -1;
				Str = " منفی ";
			}
			if (DecimalPlace < 0)
			{
				WholeAmount = (long)(Math.Floor(Amount));
				// With FormatMoney = -2 and Amount 3.5, the whole part is 3 and the fraction
				// 0.5*100 rounds to 50.
				long DecimalPart = (long)(Math.Round((Amount - Math.Floor(Amount)) * Math.Pow(10, DecimalPlace * -1), 0));
				// Trailing zeros are stripped from the fraction, so 50 becomes 5.
				while (DecimalPart % 10 == 0 && DecimalPart != 0) { DecimalPart = DecimalPart / 10; DecimalPlace = DecimalPlace + 1; }
				Str = Str + ConvertNumberToWords(WholeAmount.ToString());
				if (DecimalPart > 0)
				{
					Str = Str + " و " + ConvertNumberToWords(DecimalPart.ToString());

					// The fraction's digit count selects the denominator word, for example tenths
					// for one digit. Fractions of more than five digits get no suffix.
					switch (DecimalPart.ToString().Length)
					{
						case 1:
							Str = Str + " دهم";
							break;
						case 2:
							Str = Str + " صدم";
							break;
						case 3:
							Str = Str + " هزارم";
							break;
						case 4:
							Str = Str + " ده هزارم";
							break;
						case 5:
							Str = Str + " صد هزارم";
							break;
					}
				}
			}
			else
			{
				// With FormatMoney = 3 and an already rounded 12346, 12346/1000 rounds to 12,
				// which is scaled back to 12000 before spelling. With FormatMoney = 0, the amount
				// is spelled as a whole number.
				WholeAmount = (long)(Math.Round(Amount / Math.Pow(10, DecimalPlace), 0) * Math.Pow(10, DecimalPlace));
				Str = Str + ConvertNumberToWords(WholeAmount.ToString());
			}

			return Str;
		}

		public static int GetDaysInPersianMonth(int Year, int Month)
		{
			// The day count is the distance from the first of this month to the first of the next,
			// with month 12 rolling over to month 1 of Year+1. This makes the last month 29 or 30
			// days depending on the leap year. Out-of-range values throw.
			PersianCalendar theCalendar = new PersianCalendar();
			DateTime firstDay = new DateTime(Year, Month, 1, theCalendar);

			DateTime lastDay = (Month < 12) ? new DateTime(Year, Month + 1, 1, theCalendar) : new DateTime(Year + 1, 1, 1, theCalendar);
			return (int)lastDay.Subtract(firstDay).TotalDays;
		}

		public static DateTime GetFirstDayOfPersianMonth(int Year, int Month)
		{
			PersianCalendar theCalendar = new PersianCalendar();
			// Returns midnight on the first day of the given Persian month as a Gregorian
			// DateTime.
			return theCalendar.ToDateTime(Year, Month, 1, 0, 0, 0, 0);
		}

		public static void GetPersianMonthRange(int Year, int Month, out DateTime? First, out DateTime? Last)
		{
			PersianCalendar theCalendar = new PersianCalendar();

			// Both outputs are always set to non-null values. Last is midnight on the day before
			// the next month's first day, so it carries no end-of-day time.
			First = new DateTime(Year, Month, 1, theCalendar);
			Last = (Month < 12) ? new DateTime(Year, Month + 1, 1, theCalendar) : new DateTime(Year + 1, 1, 1, theCalendar);
			Last = Last.Value.AddDays(-1);
		}

		public static bool IsHolidayName(string str)
		{
			// True only for four exact strings. Other letter cases, such as "MAy", and surrounding
			// spaces do not match.
			if (str == "می" ||
				str == "MAY" ||
				str == "May" ||
				str == "may")
				return true;
			else
				return false;
		}

		public static string NormalizePersianLetters(string str)
		{
			// Lowercases the string using the current culture. It then replaces Arabic Yeh
			// (U+064A) with Farsi Yeh (U+06CC) and Arabic Kaf (U+0643) with Keheh (U+06A9), so
			// both spellings compare equal.
			return (str.ToLower().Replace('ي', 'ی').Replace('ك', 'ک'));
		}

		public static string FormatMonthDayYear(DateTime date)
		{
			// Uses the Gregorian Month, Day and Year of the DateTime regardless of culture, giving
			// "MM/dd/yyyy". ParseDateOrDefault reads the same order back.
			return date.Month.ToString("00") + "/" + date.Day.ToString("00") + "/" + date.Year.ToString("0000");
		}

		public static DateTime ParseDateOrDefault(string str)
		{
			try
			{
				// Reads parts in month/day/year order. Any failure, including null input, missing
				// parts or an invalid date, returns a fixed constant date instead of throwing.
				string[] Parts = str.Split('/');
				return new DateTime(int.Parse(Parts[2]), int.Parse(Parts[0]), int.Parse(Parts[1]));
			}
			catch
			{
				return new DateTime(2017, 1, 1);
			}
		}

		public static int GetPersianYear(DateTime date)
		{
			PersianCalendar theCalendar = new PersianCalendar();
			return theCalendar.GetYear(date);
		}

		public static int GetPersianMonth(DateTime date)
		{
			PersianCalendar theCalendar = new PersianCalendar();
			return theCalendar.GetMonth(date);
		}

		public static int GetPersianYearMonthKey(DateTime date)
		{
			PersianCalendar theCalendar = new PersianCalendar();

			// Joins the year with a two-digit month, so Persian 1402 month 7 gives 140207. The
			// keys sort in month order as integers.
			string year = theCalendar.GetYear(date).ToString();
			string month = theCalendar.GetMonth(date).ToString("00");
			return int.Parse(year + month);
		}

		public static int GetPersianQuarterCode(DateTime date)
		{
			PersianCalendar theCalendar = new PersianCalendar();

			string year = theCalendar.GetYear(date).ToString();
			string month = theCalendar.GetMonth(date).ToString("00");

			string quarter = "";
			// Each group of three months maps to a quarter digit that is appended to the year.
			// Persian month 07 of 1402 gives 14023.
			if (month == "01" || month == "02" || month == "03")
				quarter = "1";
			else if (month == "04" || month == "05" || month == "06")
				quarter = "2";
			else if (month == "07" || month == "08" || month == "09")
				quarter = "3";
			else if (month == "10" || month == "11" || month == "12")
				quarter = "4";
			return int.Parse(year + quarter);
		}

		public static DateTime GetLastDayOfPersianMonth(int Year, int Month)
		{
			PersianCalendar theCalendar = new PersianCalendar();
			// Returns midnight on the last day of the month: one day before the first day of the
			// following month, with month 12 rolling over into Year+1.
			DateTime Last = (Month < 12) ? new DateTime(Year, Month + 1, 1, theCalendar) : new DateTime(Year + 1, 1, 1, theCalendar);
			Last = Last.AddDays(-1);
			return Last;
		}

		public static DateTime CreatePersianDate(int Year, int Month)
		{
			PersianCalendar theCalendar = new PersianCalendar();
			// Builds the same midnight first-of-month value as GetFirstDayOfPersianMonth, using
			// the DateTime constructor that takes a calendar.
			return new DateTime(Year, Month, 1, theCalendar);
		}
	}
	#endregion
}
