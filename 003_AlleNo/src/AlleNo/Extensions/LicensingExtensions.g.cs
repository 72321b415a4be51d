namespace AlleNo.Extensions
{
    internal sealed class gfvfwm : gfvfwn
    {
        private global::Babel.Licensing.EnvironmentReportOptions options;

        public gfvfwm(gfvfxy report, global::Babel.Licensing.EnvironmentReportOptions reportOptions)
            : base(report)
        {
            this.options = reportOptions;
        }

        public override void xihogx()
        {
            global::Babel.Licensing.IEnvironmentInformation environment = global::Babel.Licensing.LicenseServices.Current.GetService(typeof(global::Babel.Licensing.IEnvironmentInformation)) as global::Babel.Licensing.IEnvironmentInformation;
            if (environment != null)
            {
                this.jsehyz.paqxex(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("DQkeGgQRPyoPEx0xASg=", 62148), global::AlleNo.Extensions.gfviii.cnjjhw(737)), environment.ApplicationName);
                this.jsehyz.paqxex(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("DQkeGgQRPyoPEx0nCywnAx0LETwtGgcZFSIuNA==", 57878), global::AlleNo.Extensions.gfviii.cnjjhw(738)), environment.ApplicationVersion);
            }

            this.jsehyz.paqxev(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("DQkeGgQRPyoPEx0mJTsoAw==", 59578), global::AlleNo.Extensions.gfviii.cnjjhw(344)), (object)global::System.Environment.Is64BitProcess);
            this.jsehyz.paqxev(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("", 58977), global::AlleNo.Extensions.gfviii.cnjjhw(739)), (object)global::System.Diagnostics.Debugger.IsAttached);
            global::System.Diagnostics.Process currentProcess = global::System.Diagnostics.Process.GetCurrentProcess();
            this.jsehyz.paqxev(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("", 62272), global::AlleNo.Extensions.gfviii.cnjjhw(740)), global::AlleNo.Extensions.gfvfyd.hhcmbm(currentProcess, this.options.CollectLoadeModules));
        }
    }

    internal abstract class gfvfwn : gfvfwr
    {
        private gfvfxy report;

        private readonly global::System.Collections.Generic.List<gfvfxy> errors;

        public abstract void xihogx();

        public global::System.Collections.Generic.List<gfvfxy> jsehyy
        {
            get { return this.errors; }
        }

        public gfvfxy jsehyz
        {
            get { return this.report; }
        }

        public gfvfwn(gfvfxy report)
        {
            this.report = report;
            this.errors = new global::System.Collections.Generic.List<gfvfxy>();
        }

        protected void almsvb(gfvfxy target)
        {
            if (this.jsehyy.Count != 0)
            {
                target.paqxev(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("CA8gPzsJGyI5NwAtNRUo", 61856), global::AlleNo.Extensions.gfviii.cnjjhw(741)), jsehyy);
            }
        }

        protected void almsvc(global::System.Exception exception)
        {
            try
            {
                jsehyy.Add(gfvfyd.hhcmbj(exception, gfviii.cnjjhw(1) != 0, gfviii.cnjjhw(0) != 0));
            }
            catch (global::System.Exception)
            {
            }
        }

        protected virtual global::System.Collections.Generic.List<gfvfxy> almsve(string[] properties, string className)
        {
            global::System.Collections.Generic.List<gfvfxy> list = new global::System.Collections.Generic.List<gfvfxy>();
            string query = global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("Bz8lBD8dPDkZGyI4CRYuAicZECg9IQYAJCsfKCoCOzMqDz0ZGjwrDzI=", 62471), global::AlleNo.Extensions.gfviii.cnjjhw(742)) + string.Join(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("Bw==", 61156), global::AlleNo.Extensions.gfviii.cnjjhw(743)), properties) + global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("Ew==", 57665), global::AlleNo.Extensions.gfviii.cnjjhw(744)) + className;
            foreach (global::System.Collections.Generic.IDictionary<string, object> row in gfvfzf.fayrdd(query))
            {
                if (row == null || row.Count == 0)
                {
                    continue;
                }

                gfvfxy item = new gfvfxy();
                string[] names = properties;
                for (int index = 0; index < names.Length; index++)
                {
                    string name = names[index];
                    object value;
                    if (row.TryGetValue(name, out value))
                    {
                        item.paqxeu(gfvfyd.hhcmaw(name), value);
                    }
                }

                list.Add(item);
            }

            return list;
        }
    }

    internal sealed class gfvfwo : gfvfwn
    {
        public gfvfwo(gfvfxy report)
            : base(report)
        {
        }

        public override void xihogx()
        {
            string[] array = new string[]
            {
                gfvgif.fmuscf(gfviil.cnjjig("Ew==", 60912), gfviii.cnjjhw(745)),
                gfvgif.fmuscf(gfviil.cnjjig("BCARIyIC", 60888), gfviii.cnjjhw(746)),
                gfvgif.fmuscf(gfviil.cnjjig("BSAbCgIPKB0SATs5ByI3ESA9NSA7PgovLz8=", 62061), gfviii.cnjjhw(747)),
                gfvgif.fmuscf(gfviil.cnjjig("BiANIwISERc1NAULBCIvBBY+FywMASEHIDk=", 62351), gfviii.cnjjhw(748)),
                gfvgif.fmuscf(gfviil.cnjjig("Ax0uCBMNGxIgHQE5Ew8gNzYHFigjIQoQCz0gHxIAOzchHw0=", 63575), gfviii.cnjjhw(749)),
                gfvgif.fmuscf(gfviil.cnjjig("ATcqHi4jKx0rIhAD", 57444), gfviii.cnjjhw(750)),
                gfvgif.fmuscf(gfviil.cnjjig("ETkmHyIUKgcYHQciATkgBhYJAx0wNgMwITEBHwIsLR8=", 59927), gfviii.cnjjhw(751)),
                gfvgif.fmuscf(gfviil.cnjjig("BzgqOi0XOgsPJTcNCjY6CzY6DTM=", 62532), gfviii.cnjjhw(752))
            };
            jsehyz.paqxeu(gfvgif.fmuscf(gfviil.cnjjig("BTgbDxEiNgcPATY6CxA/BiEx", 58282), gfviii.cnjjhw(753)), almsve(array, gfvgif.fmuscf(gfviil.cnjjig("AR0BAQ==", 60744), gfviii.cnjjhw(754))));
        }
    }

    internal sealed class gfvfwp : gfvfwn
    {
        public gfvfwp(gfvfxy report)
            : base(report)
        {
        }

        public override void xihogx()
        {
            string[] array = new string[]
            {
                gfvgif.fmuscf(gfviil.cnjjig("Ew==", 61996), gfviii.cnjjhw(755)),
                gfvgif.fmuscf(gfviil.cnjjig("Ew==", 62006), gfviii.cnjjhw(756)),
                gfvgif.fmuscf(gfviil.cnjjig("BCAmCAUOKRcsCwEYASwjHw==", 60716), gfviii.cnjjhw(757)),
                gfvgif.fmuscf(gfviil.cnjjig("BSAbCgIPKB0SATs5ByI3ESA9NSA7PgovLz8=", 63491), gfviii.cnjjhw(758)),
                gfvgif.fmuscf(gfviil.cnjjig("BiANIwISERc1NAULBCIvBBY5NTwsASMKIB4=", 59582), gfviii.cnjjhw(759)),
                gfvgif.fmuscf(gfviil.cnjjig("Ax0uCBMNGxIgHQEsGh82AjwhHgocEz8tPw==", 58808), gfviii.cnjjhw(760)),
                gfvgif.fmuscf(gfviil.cnjjig("ATcqHi4jKx0rIhAD", 57975), gfviii.cnjjhw(761)),
                gfvgif.fmuscf(gfviil.cnjjig("ETkmHyIUKgcYHQciATkgBhZpNQsYNRATNQcQ", 58661), gfviii.cnjjhw(762)),
                gfvgif.fmuscf(gfviil.cnjjig("BzgqOi0XOgsPJTcNCjY6CzY6DTM=", 61672), gfviii.cnjjhw(763)),
                gfvgif.fmuscf(gfviil.cnjjig("BiYBNS4GHA4IMgMmQAcNFzAgHw==", 61948), gfviii.cnjjhw(764)),
                gfvgif.fmuscf(gfviil.cnjjig("Az8lDg8wLTkcPy01CzYpBzkHcTYDPj0PLygYLQkjLRUwCycnAicvGh4hLQ==", 61611), gfviii.cnjjhw(765)),
                gfvgif.fmuscf(gfviil.cnjjig("Aj45CB4sHwoaERcMEQU=", 61491), gfviii.cnjjhw(766)),
                gfvgif.fmuscf(gfviil.cnjjig("Aj45CB4YExcXAzEQIxIkBA==", 58750), gfviii.cnjjhw(767)),
                gfvgif.fmuscf(gfviil.cnjjig("Aj45CB4SEhEKBT4OHzcA", 61890), gfviii.cnjjhw(768))
            };
            jsehyz.paqxeu(gfvgif.fmuscf(gfviil.cnjjig("Az8lDg85ExMUFDc8", 59566), gfviii.cnjjhw(769)), almsve(array, gfvgif.fmuscf(gfviil.cnjjig("AQ==", 62415), gfviii.cnjjhw(770))));
        }
    }
}
