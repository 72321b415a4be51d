/*
 * Defines a fixed set of descriptor instances, each built from a content type, key, path and
 * optional part type, and keeps a static registry from key to descriptor. During static
 * initialization each descriptor with a non-null part type adds itself to the registry, and a
 * duplicate key keeps the first entry. The static methods look up, remove and re-add registry
 * entries. fxuypr uses a descriptor's key to find the first matching entry in a package and return
 * a stream for it, or null.
 */
using System;
using System.Collections.Generic;
using IronXL.Extensions;

namespace IronXL.Extensions
{
    /// <summary>
    /// The constructor is private, so the static fields below are the only instances; the registry
    /// can still be emptied and refilled through fxuypt and fxuypu.
    /// </summary>
    sealed class hkocqy : hkoclz
    {
        /// <summary>
        /// Used only by fxuypr to log when a package has no entry for this descriptor.
        /// </summary>
        static hkobpw Log = hkobpv.uylvcr(typeof(hkocqy));

        /// <summary>
        /// Declared above the descriptor fields because static initializers run in textual order,
        /// and each descriptor's constructor writes to this dictionary, which would still be null
        /// if it were declared later.
        /// </summary>
        protected static Dictionary<string, hkocqy> registeredTypes = new System.Collections.Generic.Dictionary<System.String, hkocqy>();

        /// <summary>
        /// The descriptors from here to ejrmpy, plus ejrmpz, pass a null part type, so they are
        /// never registered and fxuyps cannot return them.
        /// </summary>
        public static hkocqy ejrmpu = new hkocqy(hkocxb.eudxrw("", 60105), hkocxb.eudxrw("", 57792), hkocxb.eudxrw("", 62446), null);
        public static hkocqy ejrmpv = new hkocqy(hkocxb.eudxrw("", 60013), hkocxb.eudxrw("", 57377), hkocxb.eudxrw("", 62446), null);
        public static hkocqy ejrmpw = new hkocqy(hkocxb.eudxrw("", 59188), hkocxb.eudxrw("", 57377), hkocxb.eudxrw("", 62446), null);
        public static hkocqy ejrmpx = new hkocqy(hkocxb.eudxrw("", 62809), hkocxb.eudxrw("", 57377), hkocxb.eudxrw("", 62446), null);
        public static hkocqy ejrmpy = new hkocqy(hkocxb.eudxrw("", 58127), hkocxb.eudxrw("", 57377), hkocxb.eudxrw("", 62446), null);
        public static hkocqy ejrmpz = new hkocqy(hkocxb.eudxrw("", 61250), hkocxb.eudxrw("", 57377), hkocxb.eudxrw("", 59490), null);
        public static hkocqy ejrmqa = new hkocqy(hkocxb.eudxrw("", 58661), hkocxb.eudxrw("", 60818), hkocxb.eudxrw("", 62437), typeof(hkocrd));
        public static hkocqy ejrmqb = new hkocqy(hkocxb.eudxrw("", 59112), hkocxb.eudxrw("", 59299), hkocxb.eudxrw("", 62714), typeof(hkocpj));
        public static hkocqy ejrmqc = new hkocqy(hkocxb.eudxrw("", 60437), hkocxb.eudxrw("", 63741), hkocxb.eudxrw("", 62240), typeof(hkoctv));
        public static hkocqy ejrmoy = new hkocqy(hkocxb.eudxrw("", 58616), hkocxb.eudxrw("", 60200), hkocxb.eudxrw("", 57527), typeof(hkoctx));
        public static hkocqy ejrmqd = new hkocqy(hkocxb.eudxrw("", 58871), hkocxb.eudxrw("", 61569), hkocxb.eudxrw("", 62251), typeof(hkocpx));
        public static hkocqy ejrmqe = new hkocqy(hkocxb.eudxrw("", 60440), hkocxb.eudxrw("", 60508), hkocxb.eudxrw("", 59704), typeof(hkocrk));
        public static hkocqy ejrmqf = new hkocqy(hkocxb.eudxrw("", 57640), hkocxb.eudxrw("", 57556), hkocxb.eudxrw("", 61173), typeof(hkocpi));
        public static hkocqy ejrmqg = new hkocqy(hkocxb.eudxrw("", 62290), hkocxb.eudxrw("", 60249), hkocxb.eudxrw("", 57508), typeof(hkocts));
        public static hkocqy ejrmqh = new hkocqy(hkocxb.eudxrw("", 59234), hkocxb.eudxrw("", 60542), hkocxb.eudxrw("", 61645), typeof(hkoctw));
        public static hkocqy ejrmqi = new hkocqy(hkocxb.eudxrw("", 59646), hkocxb.eudxrw("", 61639), hkocxb.eudxrw("", 58317), typeof(hkocrg));
        /// <summary>
        /// Passes the same key call as ejrmph through ejrmpr and is declared first, so wherever
        /// these calls give equal keys, this entry, with its null content type and path, is the one
        /// the registry keeps.
        /// </summary>
        public static hkocqy ejrmps = new hkocqy(null, hkocxb.eudxrw("", 62935), null, typeof(hkocqs));
        public static hkocqy ejrmph = new hkocqy(hkocxb.eudxrw("", 59021), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 61471), typeof(hkocqs));
        public static hkocqy ejrmpi = new hkocqy(hkocxb.eudxrw("", 63626), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 61383), typeof(hkocqs));
        public static hkocqy ejrmpj = new hkocqy(hkocxb.eudxrw("", 58184), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 57883), typeof(hkocqs));
        public static hkocqy ejrmpk = new hkocqy(hkocxb.eudxrw("", 57702), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 62488), typeof(hkocqs));
        public static hkocqy ejrmqj = new hkocqy(hkocxb.eudxrw("", 59006), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 57793), typeof(hkocqs));
        public static hkocqy ejrmpl = new hkocqy(hkocxb.eudxrw("", 58490), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 60260), typeof(hkocqs));
        public static hkocqy ejrmpm = new hkocqy(hkocxb.eudxrw("", 63518), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 59974), typeof(hkocqs));
        public static hkocqy ejrmpn = new hkocqy(hkocxb.eudxrw("", 59261), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 62782), typeof(hkocqs));
        public static hkocqy ejrmpo = new hkocqy(hkocxb.eudxrw("", 61888), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 58402), typeof(hkocqs));
        public static hkocqy ejrmpp = new hkocqy(hkocxb.eudxrw("", 58909), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 62143), typeof(hkocqs));
        public static hkocqy ejrmpq = new hkocqy(hkocxb.eudxrw("", 61968), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 59657), typeof(hkocqs));
        public static hkocqy ejrmpr = new hkocqy(hkocxb.eudxrw("", 58210), hkocxb.eudxrw("", 62935), hkocxb.eudxrw("", 62453), typeof(hkocqs));
        public static hkocqy ejrmqk = new hkocqy(hkocxb.eudxrw("", 59588), hkocxb.eudxrw("", 58445), hkocxb.eudxrw("", 62553), typeof(hkoctq));
        public static hkocqy ejrmql = new hkocqy(null, hkocxb.eudxrw("", 59445), null, null);
        /// <summary>
        /// Takes its key from hkoclq constants rather than from a lookup call; with a null part
        /// type it stays out of the registry.
        /// </summary>
        public static hkocqy ejrmqm = new hkocqy(null, hkoclq.bihwfb, null, null);
        public static hkocqy ejrmqn = new hkocqy(null, hkoclq.bihwfc, null, null);
        public static hkocqy ejrmqo = new hkocqy(hkocxb.eudxrw("", 61455), hkocxb.eudxrw("", 63448), hkocxb.eudxrw("", 59681), null);
        public static hkocqy ejrmqp = new hkocqy(hkocxb.eudxrw("", 59432), hkocxb.eudxrw("", 58487), hkocxb.eudxrw("", 62019), null);
        public static hkocqy ejrmqq = new hkocqy(hkocxb.eudxrw("", 60387), hkocxb.eudxrw("", 60879), hkocxb.eudxrw("", 57985), null);
        public static hkocqy ejrmpc = new hkocqy(hkocxb.eudxrw("", 62381), hkocxb.eudxrw("", 59371), hkocxb.eudxrw("", 62742), typeof(hkocty));
        public static hkocqy ejrmqr = new hkocqy(hkocxb.eudxrw("", 63137), hkocxb.eudxrw("", 60844), hkocxb.eudxrw("", 61072), typeof(hkoctp));
        public static hkocqy ejrmqs = new hkocqy(hkocxb.eudxrw("", 58517), hkocxb.eudxrw("", 62520), hkocxb.eudxrw("", 61082), typeof(hkoctr));
        public static hkocqy ejrmqt = new hkocqy(hkocxb.eudxrw("", 58157), hkocxb.eudxrw("", 63232), hkocxb.eudxrw("", 59603), null);
        public static hkocqy ejrmqu = new hkocqy(hkocxb.eudxrw("", 58650), hkocxb.eudxrw("", 57564), hkocxb.eudxrw("", 62704), typeof(hkocqw));
        public static hkocqy ejrmqv = new hkocqy(hkocxb.eudxrw("", 58906), hkocxb.eudxrw("", 60192), hkocxb.eudxrw("", 59975), typeof(hkocqu));
        public static hkocqy ejrmqw = new hkocqy(hkocxb.eudxrw("", 58643), hkocxb.eudxrw("", 57840), hkocxb.eudxrw("", 59613), typeof(hkocqv));

        #region Constructors
        /// <summary>
        /// The arguments go to the base class unchanged; the registry step only runs when partType
        /// is non-null. A key that is already present is skipped rather than overwritten, so
        /// Dictionary.Add never throws for a duplicate.
        /// </summary>
        private hkocqy( string contentType , string key , string path , Type partType ) : base( contentType , key , path , partType )
        {
            if ( partType != null)
            {
                if ( registeredTypes.ContainsKey( key ) ) { } else
                    registeredTypes.Add(key, this);
            }
        }
        #endregion

        /// <summary>
        /// Takes only the first element that the package returns for this descriptor's key and
        /// ignores the rest. That element's awrlmq value goes through hkocvj.carmog and then
        /// package.toikyf to get the stream. A null package throws before anything is logged.
        /// </summary>
        public System.IO.Stream fxuypr( hkocvc package )
        {
            IEnumerator<hkocvg> enumerator = package.mwiooy( this.ejrmom ).wkalsq();
            if ( enumerator.MoveNext() )
                return package.toikyf.kbsghi( hkocvj.carmog( enumerator.Current.awrlmq ) ).gqbqlc();

            // When nothing matches, it logs a message that includes ejrmon and returns null, so
            // callers must check for null.
            Log.jagbjz( hkocwy.eudxrm(2) , hkocxb.eudxrw("", 58964) + this.ejrmon + hkocxb.eudxrw("", 57513) );
            return null;
        }

        /// <summary>
        /// Returns null for an unknown key; a null key makes Dictionary.ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static hkocqy fxuyps( string key )
        {
            return hkocqy.registeredTypes.ContainsKey(key) ? hkocqy.registeredTypes[key] : null;
        }

        /// <summary>
        /// Removes the entry stored under this descriptor's ejrmom key even if another descriptor
        /// was stored there. Passing null throws NullReferenceException.
        /// </summary>
        public static void fxuypt( hkocqy type )
        {
            if ( hkocqy.registeredTypes.ContainsKey( type.ejrmom ) )
                hkocqy.registeredTypes.Remove( type.ejrmom );
        }

        /// <summary>
        /// Applies the same rules as the constructor: only descriptors whose ejrmol is non-null are
        /// added, and an existing key is left as it is.
        /// </summary>
        internal static void fxuypu( hkocqy type )
        {
            if ( type.ejrmol != null )
            {
                if ( hkocqy.registeredTypes.ContainsKey( type.ejrmom ) ) { } else
                    hkocqy.registeredTypes.Add( type.ejrmom , type );
            }
        }
    }
}
