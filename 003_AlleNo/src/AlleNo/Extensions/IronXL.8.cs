/*
 * Declares replacement types for drawing-transform, path-gradient, image-property and
 * string-collection APIs, plus a string-resource helper. On the first four kinds of type, nearly
 * every constructor, property accessor and method throws PlatformNotSupportedException carrying
 * the message in mafjel.grdwfc. The two exceptions are Matrix.Dispose and the PropertyItem
 * constructor, which return without throwing. SR builds message text: each ResourceText property
 * passes a key from maflmp.lhgapx to ijfqxd. The Format overloads then either run string.Format or
 * join the format and its arguments, depending on UsingResourceKeys.
 */
namespace AlleNo.Extensions {
    /// <summary>
    /// Every constructor, property and method here throws except Dispose. Because all four
    /// constructors throw, no Matrix can be created through them, so callers must catch
    /// PlatformNotSupportedException at construction rather than at later transform calls.
    /// </summary>
    internal sealed class Matrix : System.MarshalByRefObject, System.IDisposable {
        public Matrix() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public Matrix(System.Drawing.Rectangle rect, System.Drawing.Point[] plgpts) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public Matrix(System.Drawing.RectangleF rect, System.Drawing.PointF[] plgpts) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public Matrix(float m11, float m12, float m21, float m22, float dx, float dy) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public float[] Elements { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public bool IsIdentity { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public bool IsInvertible { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public float OffsetX { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public float OffsetY { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }

        public Matrix Clone() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        /// <summary>
        /// Dispose has an empty body and does not throw, so calling it, even repeatedly, has no
        /// effect. Code disposing a Matrix it obtained elsewhere will not fail at this step.
        /// </summary>
        public void Dispose() { }
        public override bool Equals(object obj) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public override int GetHashCode() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Invert() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        /// <summary>
        /// The overloads that take a mafjjk order throw exactly as their shorter counterparts do,
        /// so passing a different order value changes nothing.
        /// </summary>
        public void Multiply(Matrix matrix) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Multiply(Matrix matrix, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Reset() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Rotate(float angle) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Rotate(float angle, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void RotateAt(float angle, System.Drawing.PointF point) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void RotateAt(float angle, System.Drawing.PointF point, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Scale(float scaleX, float scaleY) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Scale(float scaleX, float scaleY, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Shear(float shearX, float shearY) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Shear(float shearX, float shearY, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void TransformPoints(System.Drawing.PointF[] pts) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void TransformPoints(System.Drawing.Point[] pts) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void TransformVectors(System.Drawing.PointF[] pts) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void TransformVectors(System.Drawing.Point[] pts) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Translate(float offsetX, float offsetY) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void Translate(float offsetX, float offsetY, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void VectorTransformPoints(System.Drawing.Point[] pts) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
    }

    /// <summary>
    /// Both the constructor and the Points and Types accessors throw. Reading or assigning either
    /// array fails before any value is stored or returned.
    /// </summary>
    internal sealed class PathData {
        public PathData() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public System.Drawing.PointF[] Points { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public byte[] Types { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
    }

    /// <summary>
    /// PathGradientBrush derives from mafjeq and overrides its Clone. Each of the five constructors
    /// throws, whether given a mafjiz path or a Point or PointF array, with or without a mafjjv
    /// wrap mode.
    /// </summary>
    internal sealed class PathGradientBrush : mafjeq {
        public PathGradientBrush(mafjiz path) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public PathGradientBrush(System.Drawing.PointF[] points) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public PathGradientBrush(System.Drawing.PointF[] points, mafjjv wrapMode) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public PathGradientBrush(System.Drawing.Point[] points) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public PathGradientBrush(System.Drawing.Point[] points, mafjjv wrapMode) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public mafjin Blend { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public System.Drawing.Color CenterColor { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public System.Drawing.PointF CenterPoint { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public System.Drawing.PointF FocusScales { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public mafjio InterpolationColors { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public System.Drawing.RectangleF Rectangle { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public System.Drawing.Color[] SurroundColors { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        /// <summary>
        /// Transform is typed as the Matrix declared above. Both its getter and setter throw, so no
        /// Matrix value passes through this property in either direction.
        /// </summary>
        public Matrix Transform { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public mafjjv WrapMode { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }

        /// <summary>
        /// Clone overrides the base member and throws, so code that clones brushes polymorphically
        /// through mafjeq fails here as well.
        /// </summary>
        public override object Clone() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void MultiplyTransform(Matrix matrix) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void MultiplyTransform(Matrix matrix, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void ResetTransform() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void RotateTransform(float angle) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void RotateTransform(float angle, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void ScaleTransform(float scaleX, float scaleY) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void ScaleTransform(float scaleX, float scaleY, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        /// <summary>
        /// The blend-shape setters, with or without the scale argument, throw like the rest of this
        /// class. They never change Blend or any other state.
        /// </summary>
        public void SetBlendTriangularShape(float focus) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void SetBlendTriangularShape(float focus, float scale) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void SetSigmaBellShape(float focus) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void SetSigmaBellShape(float focus, float scale) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void TranslateTransform(float dx, float dy) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void TranslateTransform(float dx, float dy, mafjjk order) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
    }

    /// <summary>
    /// PropertyItem is the only type here whose constructor completes. Code inside the assembly can
    /// hold an instance, but reading or writing Value throws PlatformNotSupportedException.
    /// </summary>
    internal sealed class PropertyItem {
        internal PropertyItem() { }
        public byte[] Value { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } set { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
    }

    /// <summary>
    /// StringCollection derives from ReadOnlyCollectionBase. Both constructors throw, whether
    /// copying another StringCollection or a string array, so the indexer, Contains, CopyTo and
    /// IndexOf are reached only on an instance created some other way, and they throw too.
    /// </summary>
    internal sealed class StringCollection : System.Collections.ReadOnlyCollectionBase {
        public StringCollection(StringCollection strings) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public StringCollection(string[] strings) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public string this[int index] { get { throw new System.PlatformNotSupportedException(mafjel.grdwfc); } }
        public bool Contains(string value) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public void CopyTo(string[] strings, int index) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
        public int IndexOf(string value) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
    }

    internal static partial class SR {
        /// <summary>
        /// ResourcesName is a private constant naming a resource base. Nothing else in the SR code
        /// shown here reads it.
        /// </summary>
        private const string ResourcesName = "FxResources.System.Dynamic.Runtime.SR";
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool UsingResourceKeys() { return maflmq.lhgaqa(1) != 0; }
        /// <summary>
        /// When args is null, resourceFormat comes back unchanged and no formatting is attempted.
        /// Otherwise the key-based path appends the arguments, joined with the
        /// maflmp.lhgapx(963684) separator, to the unformatted resourceFormat. The other path
        /// substitutes placeholders, so "{0} of {1}" with args 3 and 5 yields "3 of 5".
        /// </summary>
        internal static string Format(string resourceFormat, params object[] args) { if (args != null) { if (UsingResourceKeys()) { return resourceFormat + string.Join(maflmp.lhgapx(963684), args); } return string.Format(resourceFormat, args); } return resourceFormat; }
        internal static string Format(string resourceFormat, object p1) {
            // On the key-based path, resourceFormat and p1 are written into an array whose length
            // and slots come from maflmq.lhgaqa. The array is joined with a separator string, and
            // string.Join renders any unassigned slot as an empty string. Otherwise string.Format
            // replaces {0} with p1.
            if (UsingResourceKeys()) { object[] parts = new object[maflmq.lhgaqa(5)]; parts[maflmq.lhgaqa(1)] = resourceFormat; parts[maflmq.lhgaqa(0)] = p1; return string.Join(maflmp.lhgapx(963687), parts); }
            return string.Format(resourceFormat, p1);
        }
        /// <summary>
        /// The two-argument form follows the same pattern as the one-argument form with one more
        /// slot for p2. Without resource keys, "{0}={1}" with "a" and 1 becomes "a=1".
        /// </summary>
        internal static string Format(string resourceFormat, object p1, object p2) {
            if (UsingResourceKeys()) { object[] parts = new object[maflmq.lhgaqa(6)]; parts[maflmq.lhgaqa(1)] = resourceFormat; parts[maflmq.lhgaqa(0)] = p1; parts[maflmq.lhgaqa(5)] = p2; return string.Join(maflmp.lhgapx(963682), parts); }
            return string.Format(resourceFormat, p1, p2);
        }
        /// <summary>
        /// The three-argument form adds p3 in a further slot and uses its own separator key. On the
        /// string.Format path, a format that refers to an index above {2} throws FormatException.
        /// </summary>
        internal static string Format(string resourceFormat, object p1, object p2, object p3) {
            if (UsingResourceKeys()) { object[] parts = new object[maflmq.lhgaqa(7)]; parts[maflmq.lhgaqa(1)] = resourceFormat; parts[maflmq.lhgaqa(0)] = p1; parts[maflmq.lhgaqa(5)] = p2; parts[maflmq.lhgaqa(6)] = p3; return string.Join(maflmp.lhgapx(963677), parts); }
            return string.Format(resourceFormat, p1, p2, p3);
        }
        /// <summary>
        /// Each ResourceText property passes the key string from maflmp.lhgapx and null to ijfqxd
        /// on every read, with nothing cached in this class. Repeated reads repeat the lookup.
        /// </summary>
        internal static string ResourceText01 { get { return ijfqxd(maflmp.lhgapx(963672), null); } }
        internal static string ResourceText02 { get { return ijfqxd(maflmp.lhgapx(963647), null); } }
        internal static string ResourceText03 { get { return ijfqxd(maflmp.lhgapx(963608), null); } }
        internal static string ResourceText04 { get { return ijfqxd(maflmp.lhgapx(963584), null); } }
        internal static string ResourceText05 { get { return ijfqxd(maflmp.lhgapx(964075), null); } }
        internal static string ResourceText06 { get { return ijfqxd(maflmp.lhgapx(964047), null); } }
        internal static string ResourceText07 { get { return ijfqxd(maflmp.lhgapx(964034), null); } }
        internal static string ResourceText08 { get { return ijfqxd(maflmp.lhgapx(964002), null); } }
        internal static string ResourceText09 { get { return ijfqxd(maflmp.lhgapx(963971), null); } }
        internal static string ResourceText10 { get { return ijfqxd(maflmp.lhgapx(963939), null); } }
        internal static string ResourceText11 { get { return ijfqxd(maflmp.lhgapx(963919), null); } }
        internal static string ResourceText12 { get { return ijfqxd(maflmp.lhgapx(963883), null); } }
        internal static string ResourceText13 { get { return ijfqxd(maflmp.lhgapx(963852), null); } }
        internal static string ResourceText14 { get { return ijfqxd(maflmp.lhgapx(963314), null); } }
        internal static string ResourceText15 { get { return ijfqxd(maflmp.lhgapx(963289), null); } }
        internal static string ResourceText16 { get { return ijfqxd(maflmp.lhgapx(963266), null); } }
        internal static string ResourceText17 { get { return ijfqxd(maflmp.lhgapx(963229), null); } }
        internal static string ResourceText18 { get { return ijfqxd(maflmp.lhgapx(963208), null); } }
        internal static string ResourceText19 { get { return ijfqxd(maflmp.lhgapx(963185), null); } }
        internal static string ResourceText20 { get { return ijfqxd(maflmp.lhgapx(963156), null); } }
        internal static string ResourceText21 { get { return ijfqxd(maflmp.lhgapx(963137), null); } }
        internal static string ResourceText22 { get { return ijfqxd(maflmp.lhgapx(963108), null); } }
        internal static string ResourceText23 { get { return ijfqxd(maflmp.lhgapx(963093), null); } }
        internal static string ResourceText24 { get { return ijfqxd(maflmp.lhgapx(963079), null); } }
        /// <summary>
        /// The numeric arguments differ from property to property, so each getter reads its own
        /// key. Reordering or renaming these properties leaves the key each one passes unchanged.
        /// </summary>
        internal static string ResourceText25 { get { return ijfqxd(maflmp.lhgapx(963557), null); } }
        internal static string ResourceText26 { get { return ijfqxd(maflmp.lhgapx(963547), null); } }
        internal static string ResourceText27 { get { return ijfqxd(maflmp.lhgapx(963525), null); } }
        internal static string ResourceText28 { get { return ijfqxd(maflmp.lhgapx(963502), null); } }
        internal static string ResourceText29 { get { return ijfqxd(maflmp.lhgapx(963456), null); } }
        internal static string ResourceText30 { get { return ijfqxd(maflmp.lhgapx(963420), null); } }
        internal static string ResourceText31 { get { return ijfqxd(maflmp.lhgapx(963379), null); } }
        internal static string ResourceText32 { get { return ijfqxd(maflmp.lhgapx(963336), null); } }
        internal static string ResourceText33 { get { return ijfqxd(maflmp.lhgapx(962793), null); } }
        /// <summary>
        /// ResourceType returns typeof(mafjjx) itself, not an instance. Callers that need a type to
        /// locate resources by get that same Type object on every read.
        /// </summary>
        internal static System.Type ResourceType { get { return typeof(mafjjx); } }
    }
}
