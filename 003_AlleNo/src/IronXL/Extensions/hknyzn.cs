namespace IronXL.Extensions
{
    /// <summary>
    /// A specialized wildcard enabled regular expression class.
    /// </summary>
    internal sealed class hknyzn : System.Text.RegularExpressions.Regex
    {

        /// <summary>
        /// Returns a regular expression equivalent of the supplied wildcard expressions that can be supplied
        /// to any API accepting regualar expressions (like RegEx.IsMatch())
        /// </summary>
        /// <param name="wildcardexpression">The standard wildcard expression to convert</param>
        /// <returns>A string containing a valid regular expression equivalent</returns>
        public static string ogshjy(string wildcardexpression)
        {
            // This function simply "fixes-up" a supplied standard wildcard expression plain-text to a regular expression.
            return hknzkg.nwhvvs(hkocxb.eudxrw("", 61907), hkocwy.eudxrm(1179)) + System.Text.RegularExpressions.Regex.Escape(wildcardexpression).Replace(hknzkg.nwhvvs(hkocxb.eudxrw("", 57855), hkocwy.eudxrm(1182)), hknzkg.nwhvvs(hkocxb.eudxrw("", 57444), hkocwy.eudxrm(1183)))
                .Replace(hknzkg.nwhvvs(hkocxb.eudxrw("", 58724), hkocwy.eudxrm(777)), hknzkg.nwhvvs(hkocxb.eudxrw("", 60326), hkocwy.eudxrm(1184))) + hknzkg.nwhvvs(hkocxb.eudxrw("", 61362), hkocwy.eudxrm(456));
        }

        /// <summary>
        /// Returns true if the supplied wildcard expression doesn't contain any special characters (that would make it
        /// a regular expression, not a simple wildcard expression)
        /// </summary>
        /// <param name="wildcardexpression">A standard wildcard expression</param>
        /// <returns>True if the supplied expression is a simple wildcard, False otherwise</returns>
        public static bool ogshjz(string wildcardexpression)
        {
            return wildcardexpression.IndexOfAny(hknzkg.nwhvvs(hkocxb.eudxrw("", 59972), hkocwy.eudxrm(1185)).ToCharArray()) == -1;
        }

        public hknyzn(string wildcardexpression) : base(ogshjy(wildcardexpression))
        {
        }

        /// <summary>
        /// Constructs a new instane of the specialized regular exprssion class
        /// </summary>
        /// <param name="wildcardexpression">The standard wildcard expression use as a pattern</param>
        /// <param name="options">RegEx options to apply when construting the expression</param>
        public hknyzn(string wildcardexpression, System.Text.RegularExpressions.RegexOptions options) : base(ogshjy(wildcardexpression), options)
        {
        }
    }
}

namespace IronXL.Extensions
{
    internal sealed class hknyzo : hknyzy, hknzat
    {
        private readonly hknyyj model;

        public hknyzo(hknyyj data) : base(data)
        {
            model = data;
        }

        public void yajcos(object source)
        {
            var reader = source as System.Xml.XmlReader;
            if (reader == null)
            {
                return;
            }
            while (reader.Read())
            {
                if (reader.NodeType != System.Xml.XmlNodeType.Element) continue;
                if (reader.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 61010), hkocwy.eudxrm(1186)))
                {
                    for (var n = 0; n < reader.AttributeCount; n++)
                    {
                        reader.MoveToAttribute(n);
                        if (ncwaqy(reader)) continue;
                        if (reader.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 57504), hkocwy.eudxrm(948)))
                        {
                            this.model.hexawd = reader.Value;
                        }
                    }
                }
                else if (reader.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 61805), hkocwy.eudxrm(1187)))
                {
                    model.hexawe = ncwaqz(reader);
                }
            }
        }

        public void yajcot(object target)
        {
            var writer = target as System.Xml.XmlWriter;
            if (writer == null)
            {
                return;
            }
            if (!hknyzm.qmcenx(model.hexawd))
            {
                writer.WriteAttributeString(hknzkg.nwhvvs(hkocxb.eudxrw("", 58436), hkocwy.eudxrm(1188)), model.hexawd);
            }
            if (!hknyzm.qmcenx(model.hexawe))
            {
                writer.WriteElementString(hknzkg.nwhvvs(hkocxb.eudxrw("", 62957), hkocwy.eudxrm(1189)), model.hexawe);
            }
        }

        internal static int icpsae(int state)
        {
            switch (state - (-hkocwy.eudxrm(1190) - hkocwy.eudxrm(1191) + hkocwy.eudxrm(1192) + hkocwy.eudxrm(1193)))
            {
                case 1:
                    return hkocwy.eudxrm(1194) + hkocwy.eudxrm(1195);
                case 2:
                    return hkocwy.eudxrm(1196) - hkocwy.eudxrm(1197) ^ hkocwy.eudxrm(1198);
                case 0:
                    return ~hkocwy.eudxrm(1199) + hkocwy.eudxrm(1200) - hkocwy.eudxrm(1201);
                case 8:
                    return ~(hkocwy.eudxrm(1202) + hkocwy.eudxrm(1203) - hkocwy.eudxrm(1204));
                case 4:
                    return ~(hkocwy.eudxrm(1205) >> hkocwy.eudxrm(3)) - hkocwy.eudxrm(1206);
                case 10:
                    return hkocwy.eudxrm(1207) - hkocwy.eudxrm(1208);
                default:
                    return (hkocwy.eudxrm(1209) + hkocwy.eudxrm(1210) ^ hkocwy.eudxrm(1211)) + hkocwy.eudxrm(1212);
            }
        }
    }
}
