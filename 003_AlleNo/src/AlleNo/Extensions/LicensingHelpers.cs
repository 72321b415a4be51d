using System;
using System.Reflection;
using AlleNo.Parsing;
using AlleNo.Extensions;


namespace AlleNo.Extensions
{
    internal class kqbkck : kqbkdw
    {
        public Assembly xsxhmk { get; }

        public DateTime xsxhml { get; }

        public string xsxhmm { get; }

        public string xsxhmv { get; }

        public string leilft { get; }

        public string xsxhmu { get; }

        public string xsxhmn { get; }

        public string xsxhmo { get; }

        public string xsxhmp { get; }

        public string xsxhmq { get; }

        public string xsxhmr { get; }

        public string xsxhms { get; }

        public string xsxhmt { get; }

        public kqbkck(kqbkdw license)
        {
            xsxhmk = license.xsxhmk;
            xsxhmt = license.xsxhmt;
            xsxhmn = license.xsxhmn;
            xsxhml = license.xsxhml;
            xsxhmr = license.xsxhmr;
            xsxhms = license.xsxhms;
            xsxhmu = license.xsxhmu;
            xsxhmm = kqbkfu.deqibv(27644);
            xsxhmp = license.xsxhmp;
            xsxhmq = license.xsxhmq;
            xsxhmo = license.xsxhmo;
            xsxhmv = license.xsxhmv;
            leilft = license.xsxhmm;
        }
    }

    internal class kqbkcl : kqbkdw
    {
        public Assembly xsxhmk
        {
            get { return typeof(kqbkcl).Assembly; }
        }

        public DateTime xsxhml
        {
            get { return DateTime.UtcNow; }
        }

        public string xsxhmm { get; set; }

        public string xsxhmv { get; set; }

        public string xsxhmn { get; set; } = kqbkfu.deqibv(27411);

        public string xsxhmo { get; set; } = kqbkfu.deqibv(27474);

        public string xsxhmp { get; set; } = kqbkfu.deqibv(27504);

        public string xsxhmq { get; set; } = kqbkfu.deqibv(26769);

        public string xsxhmr { get; } = kqbkfu.deqibv(26794);

        public string xsxhms { get; } = kqbkfu.deqibv(26820);

        public string xsxhmt { get; } = kqbkfu.deqibv(26859);

        public string xsxhmu { get; set; } = kqbkfu.deqibv(26874);

        public kqbkcl(string name)
        {
            xsxhmm = name;
            xsxhmv = kqbkfu.deqibv(26641);
        }
    }


}
