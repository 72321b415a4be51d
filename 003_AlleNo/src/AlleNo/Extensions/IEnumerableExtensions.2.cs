using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Contains extension methods that resolve word sequences of <see cref="WordSheet"/> instances.
    /// </summary>
    internal static class IEnumerableExtensions
    {
        private const string Suffix = ".ni";

        /// <summary>
        /// Merges the words of every <see cref="WordSheet"/> of the book into one sequence of <see cref="String"/> for the default culture.
        /// </summary>
        /// <param name="book">Book holding the wordsheets and culture fallbacks.</param>
        /// <returns>String sequence.</returns>
        /// <exception cref="ArgumentNullException">The book is <c>null</c>.</exception>
        public static IEnumerable<string> MergeAll(this WordBook book)
        {
            if (book == null)
                throw new ArgumentNullException(nameof(book));

            // SelectMany is deferred, so no sheet is resolved until the result is enumerated.
            // Sheets added before enumeration are included.
            return book.Worksheets.SelectMany(sheet => sheet.FlatMerge(book));
        }

        /// <summary>
        /// Merges the words of every <see cref="WordSheet"/> of the book into one sequence of <see cref="String"/> for the given culture.
        /// </summary>
        /// <param name="book">Book holding the wordsheets and culture fallbacks.</param>
        /// <param name="culture">Target culture.</param>
        /// <returns>String sequence.</returns>
        /// <exception cref="ArgumentNullException">The book is <c>null</c> or culture is <c>null</c>.</exception>
        public static IEnumerable<string> Merge(this WordBook book, string culture)
        {
            if (book == null)
                throw new ArgumentNullException(nameof(book));

            if (culture == null)
                throw new ArgumentNullException(nameof(culture));

            // The culture is checked here, before enumeration, so a null culture fails at the call
            // rather than later.
            return book.Worksheets.SelectMany(sheet => sheet.FlatMerge(book, culture));
        }

        /// <summary>
        /// Resolves the words of a <see cref="WordSheet"/> for the default culture by <see cref="ToStrings(WordBook, string, IEnumerable{WordSheetTranslation})"/>.
        /// </summary>
        /// <param name="wordsheet">Wordsheet whose words are resolved.</param>
        /// <param name="book">Book holding the culture fallbacks.</param>
        /// <returns>String sequence.</returns>
        /// <exception cref="ArgumentNullException">The wordsheet is <c>null</c>.</exception>
        public static IEnumerable<string> FlatMerge(this WordSheet wordsheet, WordBook book)
        {
            if (wordsheet == null)
                throw new ArgumentNullException(nameof(wordsheet));

            // FlatMerge without a culture looks up the book's collections by string.Empty, the
            // same as any other culture key.
            return ToStrings(book, string.Empty, wordsheet.Translations);
        }

        /// <summary>
        /// Resolves the words of a <see cref="WordSheet"/> for the given culture by <see cref="ToStrings(WordBook, string, IEnumerable{WordSheetTranslation})"/>.
        /// </summary>
        /// <param name="wordsheet">Wordsheet whose words are resolved.</param>
        /// <param name="book">Book holding the culture fallbacks.</param>
        /// <param name="culture">Source culture.</param>
        /// <returns>String sequence.</returns>
        /// <exception cref="ArgumentNullException">One of the arguments is <c>null</c>.</exception>
        public static IEnumerable<string> FlatMerge(this WordSheet wordsheet, WordBook book, string culture)
        {
            if (wordsheet == null)
                throw new ArgumentNullException(nameof(wordsheet));

            if (book == null)
                throw new ArgumentNullException(nameof(book));

            if (culture == null)
                throw new ArgumentNullException(nameof(culture));

            return ToStrings(book, culture, wordsheet.Translations);
        }

        /// <summary>
        /// Builds the culture followed by its fallback cultures and resolves the matching words.
        /// </summary>
        /// <param name="book">Book holding the culture fallbacks.</param>
        /// <param name="culture">Source culture.</param>
        /// <param name="translations">Translations of the wordsheet.</param>
        /// <returns>String sequence.</returns>
        private static IEnumerable<string> ToStrings(WordBook book, string culture, IEnumerable<WordSheetTranslation> translations)
        {
            // The fallback list comes from the first collection whose culture equals the requested
            // one exactly. If no collection matches, only the requested culture is tried.
            WordsheetCollection found = book.Collections.FirstOrDefault(item => item.Culture == culture);
            // The requested culture goes first, so its own translation beats any fallback.
            string[] rs = { culture };
            // A collection without sheets counts the same as no collection, leaving just the
            // requested culture.
            var cols = (found != null ? found.Sheets : null) ?? Enumerable.Empty<string>();
            // With culture "de-AT" and fallbacks "de", "en", the order tried is "de-AT", "de",
            // "en", and the first that has a translation wins.
            return FindWords(rs.Concat(cols), translations);
        }

        /// <summary>
        /// Returns the words of the first translation matching one of the cultures, or the default words.
        /// </summary>
        /// <param name="cultures">Cultures in order of preference.</param>
        /// <param name="translations">Translations of the wordsheet.</param>
        /// <returns>String sequence.</returns>
        private static IEnumerable<string> FindWords(IEnumerable<string> cultures, IEnumerable<WordSheetTranslation> translations)
        {
            // The translations are searched again for each culture, so they must be re-enumerable.
            foreach (var culture in cultures)
            {
                // String == compares ordinally and is case sensitive, so "de" will not match "DE".
                // If two translations share a culture, the earlier one is used.
                WordSheetTranslation translation = translations.FirstOrDefault(item => item.Culture == culture);
                if (translation != null)
                    return translation.Words;
            }

            // This runs when no culture in the list has a translation, including when the
            // translations are empty.
            return TranslationFallback.GetDefaultWords(translations);
        }
    }
}
