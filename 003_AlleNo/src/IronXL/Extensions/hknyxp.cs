/*
 * Bundles three component objects with a string, a details object and a flag, each behind a plain
 * get/set property. The constructor creates the three components, so they start non-null while the
 * rest keep their defaults.
 */
namespace IronXL.Extensions
{
    internal sealed class hknyxp
    {
        private hknyxm _first;
        private hknyxn _second;
        private hknyxo _third;
        private string _text;
        private hknzai _details;
        private bool _flag;

        public hknyxm bowaay
        {
            get { return _first; }
            set { _first = value; }
        }

        public hknyxn bowaaz
        {
            get { return _second; }
            set { _second = value; }
        }

        public hknyxo bowaba
        {
            get { return _third; }
            set { _third = value; }
        }

        public string bowabb
        {
            get { return _text; }
            set { _text = value; }
        }

        public hknzai bowabc
        {
            get { return _details; }
            set { _details = value; }
        }

        public bool bowabd
        {
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// bowabb and bowabc stay null and bowabd stays false until a caller sets them.
        /// </summary>
        public hknyxp()
        {
            bowaay = new hknyxm();
            bowaaz = new hknyxn();
            bowaba = new hknyxo();
        }
    }
}
