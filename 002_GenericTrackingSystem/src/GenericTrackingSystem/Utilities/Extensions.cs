/*
 * String, date and filter helpers, plus lookups of property values. The property lookups find the
 * application-level value row (the one with no tab detail) for a property and application, fall
 * back to the property's default, and pass the result through CleanDisplay to drop hidden spans,
 * line breaks and quotes. The comparison helpers take both values as strings and interpret them by
 * a data type name, so one filter can test any stored value; input that does not parse makes them
 * return false. Two methods read app settings to tell whether the current environment name is in a
 * configured list.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Web.SessionState;

namespace GenericTrackingSystem.Utilities
{
    public static class Extensions
    {
        /// <summary>
        /// The pattern is parsed once and shared by both whitespace helpers; \s+ treats each run of
        /// spaces, tabs or line breaks as one match.
        /// </summary>
        private static readonly Regex WhitespaceRegex = new Regex(@"\s+");
        /// <summary>
        /// Matches runs of anything other than ASCII letters, digits, underscore and dot.
        /// </summary>
        private const string SpecialCharactersRegex = @"[^a-zA-Z0-9_.]+";

        /// <summary>
        /// Every value must occur as an ordinal substring, so an empty values list returns true.
        /// </summary>
        public static bool ContainsAll(this string source, params string[] values)
        {
            return values.All(x => source.Contains(x));
        }

        public static string RemoveWhitespace(this string input)
        {
            return WhitespaceRegex.Replace(input, "");
        }

        public static string ReplaceWhitespace(this string input, string replacement)
        {
            return WhitespaceRegex.Replace(input, replacement);
        }

        /// <summary>
        /// For example, "Due Date (est.)" becomes "DueDateest.".
        /// </summary>
        public static string RemoveSpecialCharacters(this string input)
        {
            return Regex.Replace(input, SpecialCharactersRegex, "", RegexOptions.Compiled);
        }

        public static string Abbreviate(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            // Only letters and spaces survive, so "Follow-up Plan" becomes the words "Followup"
            // and "Plan".
            var words = Regex.Replace(input, "[^a-zA-Z ]+", "").Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);

            var sb = new StringBuilder();

            foreach (var w in words)
            {
                // A single word of five letters or fewer is returned whole; a longer one becomes
                // its upper-cased first letter plus the next two, so "tracking" gives "Tra".
                if (words.Count() == 1)
                {
                    if (w.Count() <= 5)
                    {
                        return w;
                    }
                    else
                    {
                        return w.Substring(0, 1).ToUpper() + w.Substring(1, 2);
                    }
                }
                else if (w.Count() <= 3)
                {
                    // When there are several words, those of three letters or fewer are skipped,
                    // so "Dept of Health" gives "DH".
                    continue;
                }

                sb.Append(w[0]);
            }

            return sb.ToString().ToUpper();
        }

        public static string ReplaceSpecialCharacters(this string input, string replacement)
        {
            return Regex.Replace(input, SpecialCharactersRegex, replacement, RegexOptions.Compiled);
        }

        public static string Left(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value)) return value;
            // A negative length is taken as positive, so "abcdef".Left(-3) gives "abc".
            maxLength = Math.Abs(maxLength);
            return (value.Length <= maxLength ? value : value.Substring(0, maxLength));

        }


        public static string Right(this string value, int length)
        {
            // Takes the last length characters, so "abcdef".Right(2) gives "ef".
            return value.Substring(value.Length - length);
        }

        public static List<int> JsonArrayStringToIntList(this string arrayString)
        {
            if (arrayString == null) return new List<int>();
            // The brackets are stripped and the rest is split on commas, so "[1, 2, 3]" gives 1,
            // 2, 3 and "[]" gives an empty list; an entry that is not an integer makes int.Parse
            // throw.
            arrayString = arrayString.Replace("[", "").Replace("]", "");
            if (arrayString == "") return new List<int>();
            return Array.ConvertAll(arrayString.Split(','), int.Parse).ToList();
        }

        public static DateTime ChangeTime(this DateTime dateTime, int hours, int minutes, int seconds, int milliseconds)
        {
            // Keeps the date and Kind and replaces only the time of day; out-of-range parts throw
            // from the DateTime constructor.
            return new DateTime(
                dateTime.Year,
                dateTime.Month,
                dateTime.Day,
                hours,
                minutes,
                seconds,
                milliseconds,
                dateTime.Kind);
        }

        public static string StripHtml(this string Original)
        {
            if (Original == null) return "";
            // Removes everything between angle brackets, then turns &nbsp; into a space; other
            // entities stay encoded.
            Regex regex = new Regex("<[^>]*>", RegexOptions.IgnoreCase);
            string after = regex.Replace(Original, "");
            after = after.Replace("&nbsp;", " ");
            return after;
        }

        public static string GetPropDbValue(Prop p, int AppId, TrackingSystem db)
        {
            // The value row or the default comes first, then display cleaning.
            string val = GetPropDbValueRaw(p, AppId, db);
            return Extensions.CleanDisplay(val);
        }

        public static string GetPropDbValue(string propName, int AppId, TrackingSystem db)
        {
            if (string.IsNullOrWhiteSpace(propName)) throw new ArgumentNullException(nameof(propName));
            if (db == null) throw new ArgumentNullException(nameof(db));

            // Include loads the Prop so its ShortName can be matched without regard to case. Only
            // the application-level row counts, and more than one matching row makes
            // SingleOrDefault throw.
            var pv = db.PropValues
                .Include(p => p.Prop)
                .SingleOrDefault(d => d.Prop.ShortName.ToLower() == propName.ToLower() && d.ZENDALIXApplicationId == AppId && d.TabDetailId == null);

            if (pv != null)
                return Extensions.CleanDisplay(pv.DBValue);

            // A missing row throws here, instead of falling back to the property default as the
            // Prop overloads do.
            throw new NullReferenceException($"Property '{propName}' value was not found or is null");
        }

        /// <summary>
        /// Searches an already loaded list rather than the database, with the same row rule as the
        /// database overload.
        /// </summary>
        public static string GetPropDbValueRaw(Prop p, int appId, List<PropValue> propValues)
        {
            if (p == null) throw new ArgumentNullException(nameof(p));
            if (propValues == null) throw new ArgumentNullException(nameof(propValues));
            var pv = propValues.SingleOrDefault(v => v.PropId == p.PropId && v.ZENDALIXApplicationId == appId && !v.TabDetailId.HasValue);
            return _GetPropDbValueRaw(p, pv);
        }

        public static string GetPropDbValueRaw(Prop p, int AppId, TrackingSystem db)
        {
            if (p == null) throw new ArgumentNullException(nameof(p));
            if (db == null) throw new ArgumentNullException(nameof(db));
            var pv = db.PropValues.SingleOrDefault(d => d.PropId == p.PropId && d.ZENDALIXApplicationId == AppId && d.TabDetailId == null);
            return _GetPropDbValueRaw(p, pv);
        }

        /// <summary>
        /// When there is no value row, the property's DefaultValue is returned.
        /// </summary>
        private static string _GetPropDbValueRaw(Prop p, PropValue pv)
        {
            if (pv != null)
            {
                return pv.DBValue;
            }
            else
            {
                return p.DefaultValue;
            }
        }

        public static string CleanDisplay(string Original, bool? UnderScores = false)
        {
            var cleaned = CleanDisplayAllowLessThanGreaterThan(Original);
            // With UnderScores true, spaces become underscores before special characters are
            // removed, so "Due Date (est.)" gives "Due_Date_est.".
            return UnderScores.Value ? cleaned.Replace(" ", "_").RemoveSpecialCharacters() : cleaned;
        }

        public static string CleanDisplayAllowLessThanGreaterThan(string Original)
        {
            string cleaned = "";
            // Both null and the literal text "null" count as empty.
            if (Original == null || Original == "null") return cleaned;
            // Only the hidden-span wrapper and closing span tags are removed; any other
            // angle-bracket text is kept.
            cleaned = Original.Replace(@"<span style=""display:none;"">", "").Replace("</span>", "");
            cleaned = cleaned.Replace(Environment.NewLine, "").Replace("\r", "").Replace("\n", "").Replace("\"", "");
            return cleaned;
        }

        public static string GetListPlainDisplayValue(Prop p, int AppId, string ListValue, TrackingSystem db, bool displayValueOnly = false)
        {
            if (db == null) throw new ArgumentNullException(nameof(db));
            // Single throws unless the property has exactly one list lookup row.
            PropListValueLU plvlu = db.PropListValueLU.Single(s => s.PropId == p.PropId);
            PropListValue v = db.PropListValues.SingleOrDefault(w => w.DBValue == ListValue && w.PropListId == plvlu.PropListId);
            // For example, an entry with DBValue "01" and DisplayValue "Open" gives "01-Open", or
            // just "Open" when displayValueOnly is set.
            if (v != null)
                return displayValueOnly ? CleanDisplay(v.DisplayValue) : CleanDisplay(v.DBValue) + "-" + CleanDisplay(v.DisplayValue);

            // Values not found in the list come back unchanged and uncleaned.
            return ListValue;
        }

        public static bool IsSelected(int[] FieldArray, int PropId)
        {
            if (FieldArray == null) throw new ArgumentNullException(nameof(FieldArray));
            // An empty field list means nothing was chosen, so every property counts as selected.
            if (FieldArray.Length == 0) return true;
            int FoundIndex = Array.FindIndex(FieldArray, f => f.Equals(PropId));
            if (FoundIndex >= 0) return true;
            return false;
        }

        public static bool IsLessThan(string DataType, string PropValue, string FilterValue)
        {
            switch (DataType)
            {
                case "DateTime":
                    // If either side fails to parse, the test returns false rather than throwing.
                    if (!DateTime.TryParse(PropValue, out DateTime lesspd1)) return false;
                    if (!DateTime.TryParse(FilterValue, out DateTime lessfd1)) return false;
                    if (DateTime.Compare(lesspd1, lessfd1) >= 0) return false;
                    break;
                case "Money":
                    // Parses with currency style in the current culture, so "$1,200.50" parses
                    // under en-US.
                    if (!decimal.TryParse(PropValue, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal lesspd2)) return false;
                    if (!decimal.TryParse(FilterValue, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal lessfd2)) return false;
                    if (decimal.Compare(lesspd2, lessfd2) >= 0) return false;
                    break;
                default:
                    // The fallback compares as text and ignores case; a null PropValue counts as
                    // empty, so it is less than "a".
                    if (String.Compare(PropValue??"", FilterValue, true, CultureInfo.CurrentCulture) >= 0) return false;
                    break;
            }
            return true;
        }

        public static bool IsGreater(string DataType, string PropValue, string FilterValue)
        {
            switch (DataType)
            {
                case "DateTime":
                    DateTime d1;
                    if (!DateTime.TryParse(PropValue, out d1)) return false;
                    DateTime d2;
                    if (!DateTime.TryParse(FilterValue, out d2)) return false;
                    // Equal values are not greater, so the test is strict.
                    if (DateTime.Compare(d1, d2) <= 0) return false;
                    break;
                case "Money":
                    decimal m1;
                    if (!decimal.TryParse(PropValue, NumberStyles.Currency, CultureInfo.CurrentCulture, out m1)) return false;
                    decimal m2;
                    if (!decimal.TryParse(FilterValue, NumberStyles.Currency, CultureInfo.CurrentCulture, out m2)) return false;
                    if (decimal.Compare(m1, m2) <= 0) return false;
                    break;
                default:
                    // Uses the same text rule as IsLessThan, with the direction reversed.
                    if (String.Compare(PropValue??"", FilterValue, true, CultureInfo.CurrentCulture) <= 0) return false;
                    break;
            }
            return true;
        }

        public static bool DoesEndWith(string PropValue, string FilterValue)
        {
            if (FilterValue == null) throw new ArgumentNullException(nameof(FilterValue));
            // The match is culture-sensitive and case-sensitive; a null PropValue matches only an
            // empty FilterValue.
            if (!(PropValue??"").EndsWith(FilterValue, StringComparison.CurrentCulture)) return false;
            return true;
        }

        public static bool DoesBeginWith(string PropValue, string FilterValue)
        {
            // An empty FilterValue is found at index 0, so it matches every value.
            if ((PropValue??"").IndexOf(FilterValue, StringComparison.CurrentCulture) != 0) return false;
            return true;
        }

        public static bool DoesContain(string PropValue, string FilterValue)
        {
            // An empty FilterValue is found in every value, so this returns true.
            if ((PropValue??"").IndexOf(FilterValue, StringComparison.CurrentCulture) == -1) return false;
            return true;
        }

        public static bool IsEqual(string DataType, string PropValue, string FilterValue)
        {
            switch (DataType)
            {
                case "DateTime":
                    if (!DateTime.TryParse(PropValue, out DateTime eqpd1)) return false;
                    if (!DateTime.TryParse(FilterValue, out DateTime eqfd1)) return false;
                    if (DateTime.Compare(eqpd1, eqfd1) != 0) return false;
                    break;
                case "Money":
                    if (!decimal.TryParse(PropValue, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal eqpd2)) return false;
                    if (!decimal.TryParse(FilterValue, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal eqfd2)) return false;
                    // The parsed amounts are compared, so "$5.00" and "5" count as equal under
                    // Money.
                    if (decimal.Compare(eqpd2, eqfd2) != 0) return false;
                    break;
                default:
                    // Text values must match exactly, case included.
                    if ((PropValue??"") != FilterValue) return false;
                    break;
            }

            return true;
        }
        public static bool IsChecked(string PropValue)
        {
            // Only these two literals mean unchecked; null, empty and any other text count as
            // checked.
            if (PropValue == "false" || PropValue == "none") return false;
            return true;
        }

        public static bool IsTestPreProdOrProd()
        {
            var environmentName = ConfigurationManager.AppSettings["EnvironmentName"].ToUpper();
            // Both settings are upper-cased, so matching ignores case; the list is pipe-separated,
            // for example "TEST|PREPROD|PROD".
            var arrTestPreProdOrProd = ConfigurationManager.AppSettings["TestPreProdOrProd"].ToUpper().Split('|');

            // An empty environment name gives false.
            if (string.IsNullOrEmpty(environmentName) || !arrTestPreProdOrProd.Any()) return false;

            return arrTestPreProdOrProd.Contains(environmentName);
        }
        public static bool IsTestEnvironment()
        {
            var environmentName = ConfigurationManager.AppSettings["EnvironmentName"].ToUpper();
            // Same rule as IsTestPreProdOrProd, checked against the TestEnvironments list.
            var arrTestEnvironments = ConfigurationManager.AppSettings["TestEnvironments"].ToUpper().Split('|');

            if (string.IsNullOrEmpty(environmentName) || !arrTestEnvironments.Any()) return false;

            return arrTestEnvironments.Contains(environmentName);
        }
    }
}
