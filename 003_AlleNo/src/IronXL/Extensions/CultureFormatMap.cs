/*
 * Turns a CultureInfo into a code string by looking it up in a fixed table, and forwards
 * localized-name requests for an index and culture to hkoavh. GetCultureCode first tries the
 * lowered culture name as a key in cultureMap, then a substring of it. If both miss, it logs a
 * message built from the two culture display names and returns an empty string. The static fields
 * are shared by every caller: cultureMap and logger must be assigned before GetCultureCode runs.
 * The nested FormatTokenizer scans a format string left to right and groups it into tokens, either
 * a run of one repeated character or a span opened and closed by one delimiter character.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace IronXL.Extensions
{
	/// <summary>
	/// Holds only static members plus the nested tokenizer, so all lookups go through the shared
	/// static tables rather than per-instance state.
	/// </summary>
	internal sealed class CultureFormatMap
	{
		/// <summary>
		/// Receives the diagnostic message that GetCultureCode builds when a culture has no entry;
		/// it must be non-null before that path is reached.
		/// </summary>
		private static hkobpw logger;

		/// <summary>
		/// Table of string pairs in the same shape as cultureMap, with the pairs CreateLanguageMap
		/// builds; GetCultureCode does not read it.
		/// </summary>
		private static Dictionary<string, string> languageMap;

		/// <summary>
		/// Keyed lookup read by GetCultureCode. Dictionary uses ordinal, case-sensitive comparison
		/// by default, so a key matches only if it equals the lowered culture text exactly.
		/// </summary>
		private static Dictionary<string, string> cultureMap;

		/// <summary>
		/// Builds a new dictionary on each call from fixed key and value pairs. The collection
		/// initializer calls Add, so if two keys came out equal, the call would throw
		/// ArgumentException rather than keep one of them.
		/// </summary>
		private static Dictionary<string, string> CreateLanguageMap()
		{
			return new Dictionary<string, string>
			{
				{
					hkocxb.eudxrw("", 58470),
					hkocxb.eudxrw("", 60309)
				},
				{
					hkocxb.eudxrw("", 59314),
					hkocxb.eudxrw("", 60042)
				},
				{
					hkocxb.eudxrw("", 58148),
					hkocxb.eudxrw("", 60042)
				},
				{
					hkocxb.eudxrw("", 60769),
					hkocxb.eudxrw("", 63652)
				},
				{
					hkocxb.eudxrw("", 59734),
					""
				},
				{
					hkocxb.eudxrw("", 61896),
					""
				},
				{
					hkocxb.eudxrw("", 62765),
					hkocxb.eudxrw("", 57659)
				},
				{
					hkocxb.eudxrw("", 58618),
					hkocxb.eudxrw("", 61581)
				},
				{
					hkocxb.eudxrw("", 58340),
					hkocxb.eudxrw("", 63301)
				},
				{
					hkocxb.eudxrw("", 60947),
					hkocxb.eudxrw("", 61148)
				},
				{
					hkocxb.eudxrw("", 63326),
					hkocxb.eudxrw("", 62328)
				},
				{
					hkocxb.eudxrw("", 58982),
					hkocxb.eudxrw("", 61806)
				},
				{
					hkocxb.eudxrw("", 59850),
					hkocxb.eudxrw("", 59809)
				},
				{
					hkocxb.eudxrw("", 62100),
					hkocxb.eudxrw("", 63010)
				},
				{
					hkocxb.eudxrw("", 58163),
					hkocxb.eudxrw("", 59188)
				}
			};
		}

		/// <summary>
		/// Builds a fresh culture table on each call; callers assign the result to a field to reuse
		/// it. As with the language table, the initializer's Add throws ArgumentException on a
		/// repeated key. Several entries pass the same value arguments, so more than one key may
		/// map to the same code.
		/// </summary>
		private static Dictionary<string, string> CreateCultureMap()
		{
			return new Dictionary<string, string>
			{
				{
					hkocxb.eudxrw("", 58870),
					hkocxb.eudxrw("", 59261)
				},
				{
					hkocxb.eudxrw("", 58211),
					hkocxb.eudxrw("", 63212)
				},
				{
					hkocxb.eudxrw("", 59805),
					hkocxb.eudxrw("", 61848)
				},
				{
					hkocxb.eudxrw("", 57879),
					hkocxb.eudxrw("", 61124)
				},
				{
					hkocxb.eudxrw("", 60464),
					hkocxb.eudxrw("", 59855)
				},
				{
					hkocxb.eudxrw("", 60564),
					hkocxb.eudxrw("", 61901)
				},
				{
					hkocxb.eudxrw("", 57973),
					hkocxb.eudxrw("", 59084)
				},
				{
					hkocxb.eudxrw("", 58229),
					hkocxb.eudxrw("", 59976)
				},
				{
					hkocxb.eudxrw("", 63395),
					hkocxb.eudxrw("", 59107)
				},
				{
					hkocxb.eudxrw("", 60071),
					hkocxb.eudxrw("", 60089)
				},
				{
					hkocxb.eudxrw("", 60822),
					hkocxb.eudxrw("", 58757)
				},
				{
					hkocxb.eudxrw("", 63138),
					hkocxb.eudxrw("", 61738)
				},
				{
					hkocxb.eudxrw("", 63541),
					hkocxb.eudxrw("", 59292)
				},
				{
					hkocxb.eudxrw("", 61524),
					hkocxb.eudxrw("", 60005)
				},
				{
					hkocxb.eudxrw("", 63494),
					hkocxb.eudxrw("", 57467)
				},
				{
					hkocxb.eudxrw("", 62286),
					hkocxb.eudxrw("", 62412)
				},
				{
					hkocxb.eudxrw("", 61301),
					hkocxb.eudxrw("", 61952)
				},
				{
					hkocxb.eudxrw("", 57754),
					hkocxb.eudxrw("", 59671)
				},
				{
					hkocxb.eudxrw("", 63547),
					hkocxb.eudxrw("", 61682)
				},
				{
					hkocxb.eudxrw("", 58291),
					hkocxb.eudxrw("", 62311)
				},
				{
					hkocxb.eudxrw("", 62867),
					hkocxb.eudxrw("", 63579)
				},
				{
					hkocxb.eudxrw("", 59755),
					hkocxb.eudxrw("", 60768)
				},
				{
					hkocxb.eudxrw("", 58613),
					hkocxb.eudxrw("", 60534)
				},
				{
					hkocxb.eudxrw("", 57739),
					hkocxb.eudxrw("", 58290)
				},
				{
					hkocxb.eudxrw("", 62105),
					hkocxb.eudxrw("", 59475)
				},
				{
					hkocxb.eudxrw("", 59671),
					hkocxb.eudxrw("", 63105)
				},
				{
					hkocxb.eudxrw("", 59359),
					hkocxb.eudxrw("", 61706)
				},
				{
					hkocxb.eudxrw("", 62560),
					hkocxb.eudxrw("", 60072)
				},
				{
					hkocxb.eudxrw("", 57597),
					hkocxb.eudxrw("", 63542)
				},
				{
					hkocxb.eudxrw("", 58212),
					hkocxb.eudxrw("", 63557)
				},
				{
					hkocxb.eudxrw("", 61496),
					hkocxb.eudxrw("", 59371)
				},
				{
					hkocxb.eudxrw("", 62049),
					hkocxb.eudxrw("", 63674)
				},
				{
					hkocxb.eudxrw("", 60969),
					hkocxb.eudxrw("", 59230)
				},
				{
					hkocxb.eudxrw("", 62504),
					hkocxb.eudxrw("", 62748)
				},
				{
					hkocxb.eudxrw("", 63166),
					hkocxb.eudxrw("", 60907)
				},
				{
					hkocxb.eudxrw("", 62540),
					hkocxb.eudxrw("", 63428)
				},
				{
					hkocxb.eudxrw("", 60153),
					hkocxb.eudxrw("", 60957)
				},
				{
					hkocxb.eudxrw("", 59773),
					hkocxb.eudxrw("", 58812)
				},
				{
					hkocxb.eudxrw("", 61529),
					hkocxb.eudxrw("", 57970)
				},
				{
					hkocxb.eudxrw("", 59093),
					hkocxb.eudxrw("", 63611)
				},
				{
					hkocxb.eudxrw("", 63071),
					hkocxb.eudxrw("", 62896)
				},
				{
					hkocxb.eudxrw("", 60255),
					hkocxb.eudxrw("", 63627)
				},
				{
					hkocxb.eudxrw("", 62430),
					hkocxb.eudxrw("", 58035)
				},
				{
					hkocxb.eudxrw("", 63297),
					hkocxb.eudxrw("", 58105)
				},
				{
					hkocxb.eudxrw("", 62036),
					hkocxb.eudxrw("", 62415)
				},
				{
					hkocxb.eudxrw("", 60587),
					hkocxb.eudxrw("", 57574)
				},
				{
					hkocxb.eudxrw("", 59806),
					hkocxb.eudxrw("", 58383)
				},
				{
					hkocxb.eudxrw("", 58775),
					hkocxb.eudxrw("", 59167)
				},
				{
					hkocxb.eudxrw("", 60414),
					hkocxb.eudxrw("", 59777)
				},
				{
					hkocxb.eudxrw("", 61910),
					hkocxb.eudxrw("", 57821)
				},
				{
					hkocxb.eudxrw("", 59975),
					hkocxb.eudxrw("", 61987)
				},
				{
					hkocxb.eudxrw("", 63146),
					hkocxb.eudxrw("", 61988)
				},
				{
					hkocxb.eudxrw("", 60595),
					hkocxb.eudxrw("", 60990)
				},
				{
					hkocxb.eudxrw("", 62964),
					hkocxb.eudxrw("", 63490)
				},
				{
					hkocxb.eudxrw("", 62978),
					hkocxb.eudxrw("", 62814)
				},
				{
					hkocxb.eudxrw("", 60114),
					hkocxb.eudxrw("", 63450)
				},
				{
					hkocxb.eudxrw("", 57806),
					hkocxb.eudxrw("", 59618)
				},
				{
					hkocxb.eudxrw("", 57472),
					hkocxb.eudxrw("", 60314)
				},
				{
					hkocxb.eudxrw("", 57970),
					hkocxb.eudxrw("", 62154)
				},
				{
					hkocxb.eudxrw("", 59848),
					hkocxb.eudxrw("", 61458)
				},
				{
					hkocxb.eudxrw("", 58668),
					hkocxb.eudxrw("", 60791)
				},
				{
					hkocxb.eudxrw("", 62647),
					hkocxb.eudxrw("", 62578)
				},
				{
					hkocxb.eudxrw("", 60562),
					hkocxb.eudxrw("", 58895)
				},
				{
					hkocxb.eudxrw("", 63292),
					hkocxb.eudxrw("", 60425)
				},
				{
					hkocxb.eudxrw("", 57388),
					hkocxb.eudxrw("", 59910)
				},
				{
					hkocxb.eudxrw("", 58783),
					hkocxb.eudxrw("", 61268)
				},
				{
					hkocxb.eudxrw("", 59141),
					hkocxb.eudxrw("", 59875)
				},
				{
					hkocxb.eudxrw("", 61623),
					hkocxb.eudxrw("", 61228)
				},
				{
					hkocxb.eudxrw("", 58538),
					hkocxb.eudxrw("", 62612)
				},
				{
					hkocxb.eudxrw("", 59662),
					hkocxb.eudxrw("", 60220)
				},
				{
					hkocxb.eudxrw("", 59026),
					hkocxb.eudxrw("", 60088)
				},
				{
					hkocxb.eudxrw("", 58067),
					hkocxb.eudxrw("", 62109)
				},
				{
					hkocxb.eudxrw("", 60646),
					hkocxb.eudxrw("", 60024)
				},
				{
					hkocxb.eudxrw("", 63333),
					hkocxb.eudxrw("", 59721)
				},
				{
					hkocxb.eudxrw("", 58080),
					hkocxb.eudxrw("", 60625)
				},
				{
					hkocxb.eudxrw("", 58737),
					hkocxb.eudxrw("", 61880)
				},
				{
					hkocxb.eudxrw("", 63332),
					hkocxb.eudxrw("", 61942)
				},
				{
					hkocxb.eudxrw("", 62827),
					hkocxb.eudxrw("", 62933)
				},
				{
					hkocxb.eudxrw("", 58912),
					hkocxb.eudxrw("", 57895)
				},
				{
					hkocxb.eudxrw("", 59727),
					hkocxb.eudxrw("", 58285)
				},
				{
					hkocxb.eudxrw("", 61073),
					hkocxb.eudxrw("", 63192)
				},
				{
					hkocxb.eudxrw("", 63263),
					hkocxb.eudxrw("", 58001)
				},
				{
					hkocxb.eudxrw("", 63500),
					hkocxb.eudxrw("", 62475)
				},
				{
					hkocxb.eudxrw("", 57593),
					hkocxb.eudxrw("", 59657)
				},
				{
					hkocxb.eudxrw("", 58512),
					hkocxb.eudxrw("", 58821)
				},
				{
					hkocxb.eudxrw("", 57966),
					hkocxb.eudxrw("", 60320)
				},
				{
					hkocxb.eudxrw("", 58523),
					hkocxb.eudxrw("", 62307)
				},
				{
					hkocxb.eudxrw("", 60766),
					hkocxb.eudxrw("", 60505)
				},
				{
					hkocxb.eudxrw("", 60572),
					hkocxb.eudxrw("", 59862)
				},
				{
					hkocxb.eudxrw("", 60865),
					hkocxb.eudxrw("", 62219)
				},
				{
					hkocxb.eudxrw("", 57702),
					hkocxb.eudxrw("", 57793)
				},
				{
					hkocxb.eudxrw("", 62463),
					hkocxb.eudxrw("", 58729)
				},
				{
					hkocxb.eudxrw("", 61806),
					hkocxb.eudxrw("", 58295)
				},
				{
					hkocxb.eudxrw("", 60207),
					hkocxb.eudxrw("", 61247)
				},
				{
					hkocxb.eudxrw("", 58150),
					hkocxb.eudxrw("", 61269)
				},
				{
					hkocxb.eudxrw("", 59077),
					hkocxb.eudxrw("", 62127)
				},
				{
					hkocxb.eudxrw("", 62840),
					hkocxb.eudxrw("", 58622)
				},
				{
					hkocxb.eudxrw("", 62265),
					hkocxb.eudxrw("", 58199)
				},
				{
					hkocxb.eudxrw("", 62881),
					hkocxb.eudxrw("", 58524)
				},
				{
					hkocxb.eudxrw("", 61493),
					hkocxb.eudxrw("", 63081)
				},
				{
					hkocxb.eudxrw("", 61202),
					hkocxb.eudxrw("", 60767)
				},
				{
					hkocxb.eudxrw("", 57841),
					hkocxb.eudxrw("", 60435)
				},
				{
					hkocxb.eudxrw("", 60401),
					hkocxb.eudxrw("", 59277)
				},
				{
					hkocxb.eudxrw("", 59471),
					hkocxb.eudxrw("", 62384)
				},
				{
					hkocxb.eudxrw("", 60235),
					hkocxb.eudxrw("", 61981)
				},
				{
					hkocxb.eudxrw("", 60901),
					hkocxb.eudxrw("", 60224)
				},
				{
					hkocxb.eudxrw("", 57758),
					hkocxb.eudxrw("", 63129)
				},
				{
					hkocxb.eudxrw("", 60271),
					hkocxb.eudxrw("", 63309)
				},
				{
					hkocxb.eudxrw("", 59177),
					hkocxb.eudxrw("", 63484)
				},
				{
					hkocxb.eudxrw("", 63169),
					hkocxb.eudxrw("", 60207)
				},
				{
					hkocxb.eudxrw("", 59224),
					hkocxb.eudxrw("", 59848)
				},
				{
					hkocxb.eudxrw("", 62636),
					hkocxb.eudxrw("", 59559)
				},
				{
					hkocxb.eudxrw("", 62805),
					hkocxb.eudxrw("", 60341)
				},
				{
					hkocxb.eudxrw("", 57473),
					hkocxb.eudxrw("", 58763)
				},
				{
					hkocxb.eudxrw("", 63054),
					hkocxb.eudxrw("", 57727)
				},
				{
					hkocxb.eudxrw("", 61812),
					hkocxb.eudxrw("", 60270)
				},
				{
					hkocxb.eudxrw("", 57742),
					hkocxb.eudxrw("", 60672)
				},
				{
					hkocxb.eudxrw("", 62610),
					hkocxb.eudxrw("", 63100)
				},
				{
					hkocxb.eudxrw("", 57941),
					hkocxb.eudxrw("", 62128)
				},
				{
					hkocxb.eudxrw("", 59007),
					hkocxb.eudxrw("", 58706)
				},
				{
					hkocxb.eudxrw("", 61862),
					hkocxb.eudxrw("", 62728)
				},
				{
					hkocxb.eudxrw("", 59814),
					hkocxb.eudxrw("", 62016)
				},
				{
					hkocxb.eudxrw("", 60962),
					hkocxb.eudxrw("", 62015)
				},
				{
					hkocxb.eudxrw("", 60074),
					hkocxb.eudxrw("", 60397)
				},
				{
					hkocxb.eudxrw("", 63363),
					hkocxb.eudxrw("", 57607)
				},
				{
					hkocxb.eudxrw("", 57432),
					hkocxb.eudxrw("", 59061)
				},
				{
					hkocxb.eudxrw("", 59557),
					hkocxb.eudxrw("", 58072)
				},
				{
					hkocxb.eudxrw("", 63092),
					hkocxb.eudxrw("", 60108)
				},
				{
					hkocxb.eudxrw("", 61509),
					hkocxb.eudxrw("", 62224)
				},
				{
					hkocxb.eudxrw("", 61937),
					hkocxb.eudxrw("", 58600)
				},
				{
					hkocxb.eudxrw("", 62473),
					hkocxb.eudxrw("", 58398)
				},
				{
					hkocxb.eudxrw("", 59148),
					hkocxb.eudxrw("", 59766)
				},
				{
					hkocxb.eudxrw("", 61537),
					hkocxb.eudxrw("", 58841)
				},
				{
					hkocxb.eudxrw("", 61916),
					hkocxb.eudxrw("", 60656)
				},
				{
					hkocxb.eudxrw("", 59876),
					hkocxb.eudxrw("", 58195)
				},
				{
					hkocxb.eudxrw("", 60809),
					hkocxb.eudxrw("", 61143)
				},
				{
					hkocxb.eudxrw("", 59623),
					hkocxb.eudxrw("", 63699)
				},
				{
					hkocxb.eudxrw("", 62290),
					hkocxb.eudxrw("", 58225)
				},
				{
					hkocxb.eudxrw("", 62120),
					hkocxb.eudxrw("", 59905)
				},
				{
					hkocxb.eudxrw("", 62176),
					hkocxb.eudxrw("", 59200)
				},
				{
					hkocxb.eudxrw("", 61188),
					hkocxb.eudxrw("", 63707)
				},
				{
					hkocxb.eudxrw("", 58999),
					hkocxb.eudxrw("", 62805)
				},
				{
					hkocxb.eudxrw("", 58126),
					hkocxb.eudxrw("", 60359)
				},
				{
					hkocxb.eudxrw("", 60193),
					hkocxb.eudxrw("", 58648)
				},
				{
					hkocxb.eudxrw("", 58459),
					hkocxb.eudxrw("", 60073)
				},
				{
					hkocxb.eudxrw("", 63505),
					hkocxb.eudxrw("", 61486)
				},
				{
					hkocxb.eudxrw("", 62708),
					hkocxb.eudxrw("", 57816)
				},
				{
					hkocxb.eudxrw("", 61225),
					hkocxb.eudxrw("", 63490)
				},
				{
					hkocxb.eudxrw("", 62340),
					hkocxb.eudxrw("", 60730)
				},
				{
					hkocxb.eudxrw("", 62302),
					hkocxb.eudxrw("", 63285)
				},
				{
					hkocxb.eudxrw("", 61070),
					hkocxb.eudxrw("", 60364)
				},
				{
					hkocxb.eudxrw("", 63407),
					hkocxb.eudxrw("", 62134)
				},
				{
					hkocxb.eudxrw("", 59454),
					hkocxb.eudxrw("", 57943)
				},
				{
					hkocxb.eudxrw("", 63604),
					hkocxb.eudxrw("", 62403)
				},
				{
					hkocxb.eudxrw("", 60898),
					hkocxb.eudxrw("", 59949)
				},
				{
					hkocxb.eudxrw("", 60417),
					hkocxb.eudxrw("", 62145)
				},
				{
					hkocxb.eudxrw("", 63478),
					hkocxb.eudxrw("", 62648)
				},
				{
					hkocxb.eudxrw("", 57895),
					hkocxb.eudxrw("", 60448)
				},
				{
					hkocxb.eudxrw("", 63105),
					hkocxb.eudxrw("", 57467)
				},
				{
					hkocxb.eudxrw("", 61602),
					hkocxb.eudxrw("", 63674)
				},
				{
					hkocxb.eudxrw("", 62787),
					hkocxb.eudxrw("", 59167)
				},
				{
					hkocxb.eudxrw("", 61427),
					hkocxb.eudxrw("", 59618)
				},
				{
					hkocxb.eudxrw("", 61757),
					hkocxb.eudxrw("", 61942)
				},
				{
					hkocxb.eudxrw("", 63508),
					hkocxb.eudxrw("", 57793)
				},
				{
					hkocxb.eudxrw("", 60900),
					hkocxb.eudxrw("", 63309)
				},
				{
					hkocxb.eudxrw("", 60172),
					hkocxb.eudxrw("", 60341)
				},
				{
					hkocxb.eudxrw("", 57653),
					hkocxb.eudxrw("", 58763)
				},
				{
					hkocxb.eudxrw("", 62766),
					hkocxb.eudxrw("", 61958)
				},
				{
					hkocxb.eudxrw("", 61600),
					hkocxb.eudxrw("", 62128)
				},
				{
					hkocxb.eudxrw("", 63726),
					hkocxb.eudxrw("", 58841)
				},
				{
					hkocxb.eudxrw("", 62328),
					hkocxb.eudxrw("", 58195)
				},
				{
					hkocxb.eudxrw("", 60502),
					hkocxb.eudxrw("", 60730)
				},
				{
					hkocxb.eudxrw("", 63683),
					hkocxb.eudxrw("", 57943)
				},
				{
					hkocxb.eudxrw("", 59317),
					hkocxb.eudxrw("", 57895)
				},
				{
					hkocxb.eudxrw("", 58630),
					hkocxb.eudxrw("", 58285)
				},
				{
					hkocxb.eudxrw("", 61487),
					hkocxb.eudxrw("", 60505)
				},
				{
					hkocxb.eudxrw("", 63350),
					hkocxb.eudxrw("", 62475)
				}
			};
		}

		/// <summary>
		/// Resolves a culture in up to three steps: an exact-key lookup, a lookup on a substring of
		/// the key, and otherwise a logged miss. Callers get an empty string rather than an
		/// exception when no entry exists, so they must check for it. A null culture throws
		/// NullReferenceException on the first line, before any lookup.
		/// </summary>
		public static string GetCultureCode(CultureInfo culture)
		{
			// ToLower without an argument uses the current culture's casing rules, so the key can
			// differ between threads running under different cultures.
			string text = culture.ToString().ToLower();
			string key = text;
			// The full lowered name is tried first, so a specific entry takes priority over the
			// shorter fallback key below.
			if (cultureMap.ContainsKey(key))
			{
				return cultureMap[key];
			}
			// Falls back to a substring of the key, with start and length taken from the hkocwy
			// values. Substring throws ArgumentOutOfRangeException if the key is shorter than that
			// range.
			if (cultureMap.ContainsKey(key.Substring(hkocwy.eudxrm(1), hkocwy.eudxrm(3))))
			{
				return cultureMap[key.Substring(hkocwy.eudxrm(1), hkocwy.eudxrm(3))];
			}
			// GetCultureInfo is only reached after both lookups miss. It throws
			// CultureNotFoundException if the substring is not a culture name the runtime knows,
			// and then nothing is logged.
			CultureInfo cultureInfo = CultureInfo.GetCultureInfo(key.Substring(hkocwy.eudxrm(1), hkocwy.eudxrm(3)));
			// Holds the message pieces. Each slot index comes from an hkocwy value, so the order
			// of the assignments below does not set the order of the pieces. Slots that are never
			// assigned stay null, and string.Concat treats a null as empty.
			string[] parts = new string[hkocwy.eudxrm(29)];
			parts[hkocwy.eudxrm(1)] = hkocxb.eudxrw("", 59676);
			// The null-conditional is never what stops a null culture here, because
			// culture.ToString() on the first line would already have thrown.
			parts[hkocwy.eudxrm(0)] = culture?.ToString();
			parts[hkocwy.eudxrm(3)] = hkocxb.eudxrw("", 63114);
			parts[hkocwy.eudxrm(4)] = culture.DisplayName;
			parts[hkocwy.eudxrm(5)] = hkocxb.eudxrw("", 63646);
			parts[hkocwy.eudxrm(2)] = key.Substring(hkocwy.eudxrm(1), hkocwy.eudxrm(3));
			parts[hkocwy.eudxrm(8)] = hkocxb.eudxrw("", 63114);
			parts[hkocwy.eudxrm(22)] = cultureInfo.DisplayName;
			parts[hkocwy.eudxrm(11)] = hkocxb.eudxrw("", 61517);
			// Concat joins the pieces in array-index order into a single message. It describes
			// both the requested culture and the fallback culture by display name, and that
			// message goes to logger.
			logger.jagbjz(hkocwy.eudxrm(22), string.Concat(parts));
			// The empty string is the miss signal. Callers cannot tell it apart from a table entry
			// whose value is empty.
			return "";
		}

		/// <summary>
		/// Passes straight through to hkoavh with no caching or checks, so index range and null
		/// handling are whatever hkoavh does.
		/// </summary>
		public static string GetLocalizedName(int index, CultureInfo culture)
		{
			return hkoavh.aivslw(index, culture);
		}

		/// <summary>
		/// Same pass-through as GetLocalizedName, but calls the hkoavh method used for the short
		/// form.
		/// </summary>
		public static string GetLocalizedShortName(int index, CultureInfo culture)
		{
			return hkoavh.aivslx(index, culture);
		}

		/// <summary>
		/// Passes the same index as both arguments to hkoavh, so the range asked for starts and
		/// ends at one index.
		/// </summary>
		public static string GetLocalizedRangeName(int index, CultureInfo culture)
		{
			return hkoavh.aivslv(index, index, culture);
		}

		/// <summary>
		/// Single-pass scanner: position only moves forward and nothing resets it. Once NextToken
		/// returns null, every later call also returns null, and a new instance is needed to scan
		/// again.
		/// </summary>
		public class FormatTokenizer
		{
			/// <summary>
			/// Stores the text without validating it. A null text makes the first NextToken call
			/// throw NullReferenceException when it reads text.Length.
			/// </summary>
			public FormatTokenizer(string text)
			{
				this.text = text;
			}

			/// <summary>
			/// Returns the next token as a substring of the original text, or null once position
			/// has reached the end. Concatenating the tokens in order rebuilds the scanned text.
			/// </summary>
			public string NextToken()
			{
				// The end test uses >= so that a position stepped past the last character still
				// ends the scan, rather than indexing out of range.
				if (this.position >= this.text.Length)
				{
					return null;
				}
				// The token's start is saved before any advance, because both return paths measure
				// the substring length as position minus start.
				int start = this.position;
				char c = this.text[this.position];
				// The first character is always consumed, so every token holds at least that
				// character and each call makes progress.
				this.position += hkocwy.eudxrm(0);
				// A first character equal to this delimiter value opens a span, which runs up to
				// the next matching delimiter regardless of the characters between them.
				if (c == hkocwy.eudxrm(42))
				{
					// Skips everything that is not the delimiter, including repeated or mixed
					// characters, so a span is not split into runs.
					while (this.position < this.text.Length && this.text[this.position] != hkocwy.eudxrm(42))
					{
						this.position += hkocwy.eudxrm(0);
					}
					// The closing delimiter is included in the token only when one exists. An
					// unclosed span ends at the end of the text and takes the rest of it as one
					// token.
					if (this.position < this.text.Length)
					{
						this.position += hkocwy.eudxrm(0);
					}
					// Returns the delimited span including its opening delimiter and, when
					// present, its closing one.
					return this.text.Substring(start, this.position - start);
				}
				// Otherwise the token keeps extending while the character at position equals the
				// first character, so a run of one repeated character becomes a single token.
				while (this.position < this.text.Length && this.text[this.position] == c)
				{
					this.position += hkocwy.eudxrm(0);
				}
				// A character that differs from its successor yields a token holding just itself.
				return this.text.Substring(start, this.position - start);
			}

			/// <summary>
			/// Collects tokens until NextToken returns null. An empty format yields an empty array,
			/// and a null format throws from NextToken.
			/// </summary>
			public static string[] Tokenize(string format)
			{
				List<string> list = new List<string>();
				CultureFormatMap.FormatTokenizer tokenizer = new CultureFormatMap.FormatTokenizer(format);
				string token;
				// The assignment inside the condition both fetches the token and tests for the
				// end, so the null end marker is never added to the list.
				while ((token = tokenizer.NextToken()) != null)
				{
					list.Add(token);
				}
				// ToArray copies the list, so later changes to the returned array do not touch any
				// tokenizer state.
				return list.ToArray();
			}

			/// <summary>
			/// Builds a readable listing of the tokens, each wrapped between two fixed strings,
			/// with a separator string between entries.
			/// </summary>
			public override string ToString()
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Scans with a new tokenizer over the same text instead of this instance, so
				// calling ToString neither moves nor depends on this instance's position.
				CultureFormatMap.FormatTokenizer tokenizer = new CultureFormatMap.FormatTokenizer(this.text);
				string token;
				while ((token = tokenizer.NextToken()) != null)
				{
					// A separator is appended only once the builder's length exceeds the hkocwy
					// value. The test reads the accumulated output, not a token count.
					if (stringBuilder.Length > hkocwy.eudxrm(1))
					{
						stringBuilder.Append(hkocxb.eudxrw("", 60581));
					}
					// The token goes between the opening and closing strings unchanged, so any
					// delimiter characters stay inside the wrapped token.
					stringBuilder.Append(hkocxb.eudxrw("", 60723)).Append(token).Append(hkocxb.eudxrw("", 60980));
				}
				// An empty text produces no tokens, so the result is an empty string.
				return stringBuilder.ToString();
			}

			/// <summary>
			/// The whole input being scanned; it is set once in the constructor and never changed.
			/// </summary>
			private string text;

			/// <summary>
			/// Index of the next unread character. It starts at zero by default and only grows, up
			/// to or past the text length.
			/// </summary>
			private int position;
		}
	}
}
