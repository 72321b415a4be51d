/*
 * Maps the trailing part of a name to one of a set of decoded strings. The static constructor
 * fills twenty public static strings from hkocxb.eudxrw once, before the first use. rrrukb
 * lowercases a suffix of its input, compares it with six of those strings and returns the paired
 * string, or null if none matches.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class hkocux
    {
        public static string jsqrps;
        public static string jsqrpt;
        public static string jsqrpu;
        public static string jsqrpv;
        public static string jsqrpw;
        public static string jsqrpx;
        public static string jsqrpy;
        public static string jsqrpz;
        public static string jsqrqa;
        public static string jsqrqb;
        public static string jsqrqc;
        public static string jsqrqd;
        public static string jsqrqe;
        public static string jsqrqf;
        public static string jsqrqg;
        public static string jsqrqh;
        public static string jsqrqi;
        public static string jsqrqj;
        public static string jsqrqk;
        public static string jsqrql;

        public static string rrrukb(string ziz)
        {
            // Takes the text after the last occurrence of the decoded separator, offset by
            // hkocwy.eudxrm(0), and lowercases it using the current culture; a null argument
            // throws NullReferenceException.
            string objjhf = ziz.Substring(ziz.LastIndexOf(hkocxb.eudxrw("亮", 62902)) + hkocwy.eudxrm(0)).ToLower();
            // Equals compares ordinally and is case-sensitive, so only lowercase keys can match.
            // The checks run in order and the first match wins; jsqrqa and jsqrqb both give
            // jsqrpz.
            if (objjhf.Equals(jsqrqa) || objjhf.Equals(jsqrqb))
            {
                return jsqrpz;
            }

            if (objjhf.Equals(jsqrqf))
            {
                return jsqrqe;
            }

            if (objjhf.Equals(jsqrqj))
            {
                return jsqrqi;
            }

            if (objjhf.Equals(jsqrqd))
            {
                return jsqrqc;
            }

            if (objjhf.Equals(jsqrqh))
            {
                return jsqrqg;
            }

            if (objjhf.Equals(jsqrql))
            {
                return jsqrqk;
            }

            // Null means the suffix matched no key, so callers must check for it.
            return null;
        }

        /// <summary>
        /// These fields are public and writable, so code that reassigns a key or value after this
        /// runs changes what rrrukb returns.
        /// </summary>
        static hkocux()
        {
            jsqrps = hkocxb.eudxrw("美玼兪糸兪整玼兛利整䌠筯∯", 58712);
            jsqrpx = hkocxb.eudxrw("眮湲整炬浱獥户奨entX浩敬", 60793);
            jsqrqe = hkocxb.eudxrw("畧氩爷⁤楦獳整构整䌠燯硨", 62532);
            jsqrpy = hkocxb.eudxrw("眮湲孼硯睛ante牔灯", 62101);
            jsqrpu = hkocxb.eudxrw("眮湲整炬楤牯", 59780);
            jsqrpt = hkocxb.eudxrw("眮湲整炬桤摥B", 62924);
            jsqrqa = hkocxb.eudxrw("眮湲整炬兪畭氬乥捭", 58537);
            jsqrqi = hkocxb.eudxrw("畧氩爷激楥∸", 57867);
            jsqrqb = hkocxb.eudxrw("眮湲整炬化牤慥渮楩牡䕙摯洠獐散獩潩灮周条楪戶噔捨牯", 59131);
            jsqrqg = hkocxb.eudxrw("桰浴氨⁅敌散䬠敥整瑂晩氨湩搨C", 62363);
            jsqrqc = hkocxb.eudxrw("睨獤畩整湲素畧敭⁴桲整档歳敟渨牡摥慸琢条噔捼牯", 58443);
            jsqrqf = hkocxb.eudxrw("畧礣杬⁦桲整档歳敟渨牡摥慸琢条噔捼牯", 57990);
            jsqrqj = hkocxb.eudxrw("栨灳畴搨琭条噔捼牯", 57796);
            jsqrqk = hkocxb.eudxrw("栨灳畴搨兛琭条噔捼牯", 59623);
            jsqrpw = hkocxb.eudxrw("眮湲整炬湩氭敭牲⁳桬⁅硉整牴⁭扬湡terState", 62825);
            jsqrpz = hkocxb.eudxrw("眮湲整炬獩灯敥扲捛敟瑲楦慣⁴桬αালোূ ", 57726);
            jsqrqh = hkocxb.eudxrw("畧礣来琮条噔捼牯", 57796);
            jsqrpv = hkocxb.eudxrw("眮湲整炬楤牯⁯弢爠摩∸", 63438);
            jsqrql = hkocxb.eudxrw("畧礣来≰", 60684);
            jsqrqd = hkocxb.eudxrw("睨獤畩整湲素畧敭⁴桲整档⁳慤慴褥整瑆灯搨瑥楡桬椧⁸桬整档歟某瑳湩笨传業灭", 57730);
        }
    }
}
