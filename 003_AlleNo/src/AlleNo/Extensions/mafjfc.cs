/*
 * Gives a type whose public surface compiles and links, while every static factory, instance
 * method and property accessor throws PlatformNotSupportedException with the message held in
 * mafjel.grdwfc. No member reads its arguments, stores anything or calls another member, so the
 * type has no shared state and no required call order. Only the internal constructor and Dispose
 * return normally. A caller therefore gets either a bare instance created inside this assembly or
 * an exception, and must catch PlatformNotSupportedException around any use beyond construction
 * and disposal. Deriving from MarshalByRefObject lets an instance be reached through a proxy where
 * the runtime supports remoting; it adds no behaviour here.
 */
#region

using System;
using System.Drawing;
using AlleNo.Extensions;

#endregion

#pragma warning disable
namespace AlleNo.Extensions
{
    /// <summary>
    /// The class declares no fields, so instances carry no state between calls. Being sealed, its
    /// throwing members cannot be overridden by a subclass to supply real behaviour.
    /// </summary>
    internal sealed class mafjfc : MarshalByRefObject, mafjff, IDisposable

    {
        /// <summary>
        /// The constructor body is empty and cannot fail. It is the only way to get an instance,
        /// since every static factory below throws before it could return one. Being internal, it
        /// can be called only from this assembly.
        /// </summary>
        internal mafjfc()
        {
        }

        /// <summary>
        /// EditorBrowsable only changes how editors list this member in completion lists; it has no
        /// effect at run time, so the call still throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static mafjfc ygtaow(System.IntPtr hdc)
        {
            // The throw is the first statement, so hdc is never read. Any handle value, including
            // IntPtr.Zero, gives the same exception, and no mafjfc is ever returned.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static mafjfc ygtaox(System.IntPtr hdc, System.IntPtr hdevice)
        {
            // Neither handle is examined. The exception is raised whatever the pair of values is,
            // so this overload returns nothing either.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static mafjfc ygtaoy(System.IntPtr hdc)
        {
            // This factory matches ygtaow in signature and in outcome: the handle is ignored and
            // the call always throws.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static mafjfc ygtaoz(System.IntPtr hwnd)
        {
            // The window handle is not checked for zero or validity; the exception comes before
            // any such test could run.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static mafjfc ygtapa(System.IntPtr hwnd)
        {
            // This overload behaves like ygtaoz: the handle is ignored and the method throws.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public static mafjfc ygtapb(mafjfg image)
        {
            // The image argument is not dereferenced, so a null image still yields
            // PlatformNotSupportedException rather than ArgumentNullException.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public static IntPtr ygtapd()
        {
            // This static method never yields a handle, so callers cannot obtain an IntPtr from
            // this type by this route.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public System.IntPtr ygtaqz()
        {
            // The instance method throws before returning, so no handle is ever handed out and
            // none needs releasing later.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public Color ygtape(Color color)
        {
            // The Color is received by value and is not inspected. No conversion is applied and
            // none is returned.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtapf(Rectangle rect)
        {
            // The rectangle is not read, so even an empty or negative-size Rectangle gives the
            // same exception.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtapg(RectangleF rect)
        {
            // This float-rectangle overload throws just like the integer one; no NaN or infinity
            // check is reached.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaph(mafjfk region)
        {
            // A null region is not rejected separately; the platform exception comes first.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapi(Point point)
        {
            // This hit test never returns true or false. Callers that branch on its result must
            // catch the exception instead.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapj(PointF point)
        {
            // The PointF overload behaves like the Point overload: it throws and gives no boolean.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapk(Rectangle rect)
        {
            // The rectangle test throws before it could compare anything, so no intersection
            // result is produced.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapl(RectangleF rect)
        {
            // The float-rectangle variant also throws before any comparison.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapm(int x, int y)
        {
            // The coordinates are not range-checked. For example, (0, 0) and (-5, int.MaxValue)
            // both lead straight to the exception.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapn(int x, int y, int width, int height)
        {
            // A zero or negative width or height is not reported on its own; the call throws the
            // platform exception regardless.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapo(float x, float y)
        {
            // Float coordinates, including NaN, reach the same throw without any evaluation.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool ygtapp(float x, float y, float width, float height)
        {
            // This overload throws for every combination of the four floats.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public mafjfk[] ygtapq(string text, mafjez font, RectangleF layoutRect, mafjfp stringFormat)
        {
            // The method returns no mafjfk array, not even an empty one. Null text, font or format
            // is not validated, because the throw precedes any argument check.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public SizeF ygtapr(string text, mafjez font)
        {
            // No SizeF is returned. An empty or null string gets no zero-size shortcut; it throws
            // like any other.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public SizeF ygtaps(string text, mafjez font, PointF origin, mafjfp stringFormat)
        {
            // The origin and the format object are not consulted before the throw.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public SizeF ygtapt(string text, mafjez font, SizeF layoutArea)
        {
            // The layoutArea values are ignored, so a zero-sized area does not change the outcome.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public SizeF ygtapu(string text, mafjez font, SizeF layoutArea, mafjfp stringFormat)
        {
            // This overload with both area and format throws exactly like the shorter overloads.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public SizeF ygtapv(string text, mafjez font, SizeF layoutArea, mafjfp stringFormat, out int charactersFitted, out int linesFilled)
        {
            // Because the method throws before assigning charactersFitted and linesFilled, the
            // caller's variables keep whatever they held before the call. C# does not treat them
            // as definitely assigned in a catch block that follows.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public SizeF ygtapw(string text, mafjez font, int width)
        {
            // The int width is not checked for zero or negative values before the exception.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public SizeF ygtapx(string text, mafjez font, int width, mafjfp stringFormat)
        {
            // The width and format overload throws and returns no size.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtapy(mafjjj matrix)
        {
            // The matrix argument is neither read nor kept, so the caller's matrix object is left
            // unchanged.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtapz(mafjjj matrix, mafjjk order)
        {
            // The order argument is not evaluated; every mafjjk value, including one outside its
            // defined members, leads to the same throw.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtara()
        {
            // Even with no arguments this method fails, so there is no no-argument call on the
            // type that succeeds apart from Dispose.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void ygtaqa(System.IntPtr hdc)
        {
            // The handle passed here is not stored, so there is nothing to hand back or release
            // later.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// EditorBrowsableState.Never hides this member from completion lists, but it stays public
        /// and callable, and still throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ygtaqb(System.IntPtr hdc)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqc()
        {
            // This parameterless method throws unconditionally, so calling it first does not
            // prepare the object for later calls.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqd()
        {
            // This method also throws, so no pairing with ygtaqc can take effect.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqe(mafjjb state)
        {
            // The state object is not read. Because ygtaqh, which returns a mafjjb, also throws,
            // this class never produces a state value that could be passed back here.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqf(float angle)
        {
            // The angle is not normalised or checked; 0, 360 and NaN all reach the same exception.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqg(float angle, mafjjk order)
        {
            // Both the angle and the order are ignored before the throw.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public mafjjb ygtaqh()
        {
            // No mafjjb is ever returned from this class, so callers cannot capture a value to
            // pass to ygtaqe later.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqi(float scaleX, float scaleY)
        {
            // Scale factors of zero or negative values are not rejected separately; the platform
            // exception covers all of them.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqj(float scaleX, float scaleY, mafjjk order)
        {
            // The order parameter has no effect, since the method throws before any transform
            // could be built.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqk(mafjiz path)
        {
            // The path is not dereferenced, so a null path gives PlatformNotSupportedException.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaql(mafjiz path, mafjip combineMode)
        {
            // The combineMode value is not evaluated before the throw.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqm(mafjfc graphics)
        {
            // Passing this same instance or null as graphics makes no difference, because nothing
            // about the argument is read.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqn(mafjfc graphics, mafjip combineMode)
        {
            // The mode and the other mafjfc are both ignored; the call throws.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqo(Rectangle rect)
        {
            // The rectangle and the mode-taking overloads that follow all throw before reading
            // their inputs.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqp(Rectangle rect, mafjip combineMode)
        {
            // The combineMode is not validated against defined enum values before the exception.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqq(RectangleF rect)
        {
            // This float-rectangle overload throws like its integer sibling.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqr(RectangleF rect, mafjip combineMode)
        {
            // Neither the rectangle nor the mode is used.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqs(mafjfk region, mafjip combineMode)
        {
            // A null region with any mode leads to the same exception.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqt(mafjis destSpace, mafjis srcSpace, PointF[] points)
        {
            // The points array is not modified in place, because the method throws before touching
            // it. A caller's array keeps its original coordinates.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqu(mafjis destSpace, mafjis srcSpace, Point[] points)
        {
            // The integer-point array is likewise left untouched, and a null array is not rejected
            // separately.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqv(int dx, int dy)
        {
            // Offsets are not added to anything; int overflow cannot arise because no arithmetic
            // runs.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqw(float dx, float dy)
        {
            // The float offsets are ignored before the throw.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqx(float dx, float dy)
        {
            // This method has the same signature as ygtaqw and the same outcome: it throws without
            // using dx or dy.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaqy(float dx, float dy, mafjjk order)
        {
            // The order argument joins the ignored offsets; the call always throws.
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Both accessors throw, so an object initializer that sets this property fails after the
        /// internal constructor has already run. The new instance is then unreachable to the
        /// caller.
        /// </summary>
        public mafjfk xaaenj
        {
            get
            {
                // Reading the property throws, so there is no default mafjfk value to fall back
                // on.
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                // The assigned value is discarded without being stored, because the setter throws
                // first.
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// A get-only property whose getter throws; there is no cached or default RectangleF.
        /// </summary>
        public RectangleF xaaenk
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Both the getter and the setter throw, so the value cannot be saved and restored around
        /// other calls.
        /// </summary>
        public mafjiq xaaenl
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// This property's accessors throw on read and write alike.
        /// </summary>
        public mafjir xaaenm
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// A read-only float whose getter throws, so no numeric value, zero included, is ever
        /// observed.
        /// </summary>
        public float xaaenn
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// The same holds here: the getter throws and returns no float.
        /// </summary>
        public float xaaeno
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Neither getting nor setting the mafjje value succeeds.
        /// </summary>
        public mafjje xaaenp
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// This boolean has no fallback value; reading it throws rather than returning false.
        /// </summary>
        public bool xaaenq
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Like xaaenq, reading this property throws instead of giving true or false.
        /// </summary>
        public bool xaaenr
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// The setter does not clamp or keep the float; it throws before the value is used.
        /// </summary>
        public float xaaens
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// The mafjfd value type cannot be read or assigned through this property.
        /// </summary>
        public mafjfd xaaent
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                // An invalid enum value passed to this setter is not detected, since the throw
                // comes first.
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Both accessors of this mafjjq property throw.
        /// </summary>
        public mafjjq xaaenu
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// The Point is received by value and dropped when the setter throws, so no origin is
        /// stored.
        /// </summary>
        public Point xaaenv
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Reading or writing this mafjjt property throws.
        /// </summary>
        public mafjjt xaaenw
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Any int, including negative values, reaches the same throw in the setter. The getter
        /// returns nothing.
        /// </summary>
        public int xaaenx
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// The mafjgf property can be neither read nor assigned.
        /// </summary>
        public mafjgf xaaeny
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// A matrix assigned here is not kept, and reading gives no matrix back, so callers must
        /// not rely on its round trip.
        /// </summary>
        public mafjjj xaaenz
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
            set
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// A get-only RectangleF property whose getter always throws.
        /// </summary>
        public RectangleF xaaeoa
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// The byte array is not read, copied or checked for null or length before the exception.
        /// </summary>
        public void ygtair(byte[] data)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// No mafjiy is returned, so there is no container that ygtami could later accept.
        /// </summary>
        public mafjiy ygtais()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The two rectangles and the unit are not compared or scaled; the method throws.
        /// </summary>
        public mafjiy ygtait(Rectangle dstRect, Rectangle srcRect, mafjfd unit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The float-rectangle version of ygtait behaves the same way.
        /// </summary>
        public mafjiy ygtaiu(RectangleF dstRect, RectangleF srcRect, mafjfd unit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The colour is not applied to anything; the call fails before any effect.
        /// </summary>
        public void ygtaiv(Color color)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The source, destination and size are not checked for overlap or for zero size.
        /// </summary>
        public void ygtaiw(Point upperLeftSource, Point upperLeftDestination, Size blockRegionSize)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The mafjey operation value is ignored along with the geometry.
        /// </summary>
        public void ygtaix(Point upperLeftSource, Point upperLeftDestination, Size blockRegionSize, mafjey copyPixelOperation)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The integer coordinates are not range-checked; a zero or negative block size throws the
        /// same exception.
        /// </summary>
        public void ygtaiy(int sourceX, int sourceY, int destinationX, int destinationY, Size blockRegionSize)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This variant adds the operation argument and still throws before reading any parameter.
        /// </summary>
        public void ygtaiz(int sourceX, int sourceY, int destinationX, int destinationY, Size blockRegionSize, mafjey copyPixelOperation)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Dispose is the only public instance member that returns normally. There are no resources
        /// or finalizer, so each call returns at once however many times it is made, and using
        /// blocks around an instance close without error.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The start and sweep angles are not normalised, and a sweep of 0 or over 360 degrees is
        /// not treated specially; the pen is not dereferenced.
        /// </summary>
        public void ygtaja(mafjfi pen, Rectangle rect, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This float-rectangle overload throws before reading the pen or the angles.
        /// </summary>
        public void ygtajb(mafjfi pen, RectangleF rect, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The integer bounds and angles are passed through to nothing; the call throws.
        /// </summary>
        public void ygtajc(mafjfi pen, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The float bounds and angles are ignored in the same way.
        /// </summary>
        public void ygtajd(mafjfi pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Four Point values are received but not used, so no curve is computed.
        /// </summary>
        public void ygtaje(mafjfi pen, Point pt1, Point pt2, Point pt3, Point pt4)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The PointF overload behaves like the Point one.
        /// </summary>
        public void ygtajf(mafjfi pen, PointF pt1, PointF pt2, PointF pt3, PointF pt4)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The eight separate coordinates are ignored; the method throws.
        /// </summary>
        public void ygtajg(mafjfi pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// A null or short points array is not rejected separately.
        /// </summary>
        public void ygtajh(mafjfi pen, PointF[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Integer-point arrays reach the same unconditional throw.
        /// </summary>
        public void ygtaji(mafjfi pen, Point[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajj(mafjfi pen, PointF[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The tension and fillMode are not validated before the exception.
        /// </summary>
        public void ygtajk(mafjfi pen, PointF[] points, float tension, mafjiw fillMode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajl(mafjfi pen, Point[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This integer-point overload with tension and mode also throws.
        /// </summary>
        public void ygtajm(mafjfi pen, Point[] points, float tension, mafjiw fillMode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajn(mafjfi pen, PointF[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// offset and numberOfSegments are not checked against the array length, so out-of-range
        /// values give PlatformNotSupportedException rather than an argument exception.
        /// </summary>
        public void ygtajo(mafjfi pen, PointF[] points, int offset, int numberOfSegments)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Adding tension to the segment overload does not change the outcome.
        /// </summary>
        public void ygtajp(mafjfi pen, PointF[] points, int offset, int numberOfSegments, float tension)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajq(mafjfi pen, PointF[] points, float tension)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajr(mafjfi pen, Point[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The integer-point segment overload ignores offset, count and tension before throwing.
        /// </summary>
        public void ygtajs(mafjfi pen, Point[] points, int offset, int numberOfSegments, float tension)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajt(mafjfi pen, Point[] points, float tension)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The rectangle overloads with a pen all throw before reading their bounds.
        /// </summary>
        public void ygtaju(mafjfi pen, Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajv(mafjfi pen, RectangleF rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajw(mafjfi pen, int x, int y, int width, int height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtajx(mafjfi pen, float x, float y, float width, float height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The icon is not dereferenced, so a null icon throws the platform exception.
        /// </summary>
        public void ygtajy(mafjfe icon, Rectangle targetRect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The x and y position is ignored.
        /// </summary>
        public void ygtajz(mafjfe icon, int x, int y)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This method has the same signature as ygtajy and throws the same way.
        /// </summary>
        public void ygtaka(mafjfe icon, Rectangle targetRect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The image is not read, and nothing is drawn.
        /// </summary>
        public void ygtakb(mafjfg image, Point point)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakc(mafjfg image, PointF point)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The destPoints array is not checked for its element count.
        /// </summary>
        public void ygtakd(mafjfg image, PointF[] destPoints)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtake(mafjfg image, PointF[] destPoints, RectangleF srcRect, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakf(mafjfg image, PointF[] destPoints, RectangleF srcRect, mafjfd srcUnit, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The osieot callback is never invoked, because the throw comes before any work that could
        /// call it.
        /// </summary>
        public void ygtakg(mafjfg image, PointF[] destPoints, RectangleF srcRect, mafjfd srcUnit, mafjhx imageAttributes, osieot callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// callbackData is never passed to the callback; neither is used.
        /// </summary>
        public void ygtakh(mafjfg image, PointF[] destPoints, RectangleF srcRect, mafjfd srcUnit, mafjhx imageAttributes, osieot callback, int callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaki(mafjfg image, Point[] destPoints)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakj(mafjfg image, Point[] destPoints, Rectangle srcRect, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakk(mafjfg image, Point[] destPoints, Rectangle srcRect, mafjfd srcUnit, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakl(mafjfg image, Point[] destPoints, Rectangle srcRect, mafjfd srcUnit, mafjhx imageAttributes, osieot callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This integer-point overload with a callback and an int callbackData also throws without
        /// invoking anything.
        /// </summary>
        public void ygtakm(mafjfg image, Point[] destPoints, Rectangle srcRect, mafjfd srcUnit, mafjhx imageAttributes, osieot callback, int callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakn(mafjfg image, Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtako(mafjfg image, Rectangle destRect, Rectangle srcRect, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The source coordinates and size are not checked against the image bounds.
        /// </summary>
        public void ygtakp(mafjfg image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakq(mafjfg image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, mafjfd srcUnit, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakr(mafjfg image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, mafjfd srcUnit, mafjhx imageAttributes, osieot callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The IntPtr callbackData is not dereferenced or forwarded.
        /// </summary>
        public void ygtaks(mafjfg image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, mafjfd srcUnit, mafjhx imageAttributes, osieot callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Float source bounds reach the same throw, whatever their sign or NaN state.
        /// </summary>
        public void ygtakt(mafjfg image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaku(mafjfg image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, mafjfd srcUnit, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakv(mafjfg image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, mafjfd srcUnit, mafjhx imageAttributes, osieot callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This overload carries every option but still throws before using any of them.
        /// </summary>
        public void ygtakw(mafjfg image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, mafjfd srcUnit, mafjhx imageAttributes, osieot callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtakx(mafjfg image, RectangleF rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaky(mafjfg image, RectangleF destRect, RectangleF srcRect, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The position overloads for images all throw without reading the image.
        /// </summary>
        public void ygtakz(mafjfg image, int x, int y)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtala(mafjfg image, int x, int y, Rectangle srcRect, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Zero or negative width and height are not handled separately.
        /// </summary>
        public void ygtalb(mafjfg image, int x, int y, int width, int height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalc(mafjfg image, float x, float y)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtald(mafjfg image, float x, float y, RectangleF srcRect, mafjfd srcUnit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtale(mafjfg image, float x, float y, float width, float height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The ygtalf to ygtalj group also throws before reading its arguments.
        /// </summary>
        public void ygtalf(mafjfg image, Point point)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalg(mafjfg image, Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalh(mafjfg image, int x, int y)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtali(mafjfg image, int x, int y, int width, int height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalj(mafjfg image, Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The line endpoints are not compared, so identical points still throw rather than doing
        /// nothing.
        /// </summary>
        public void ygtalk(mafjfi pen, Point pt1, Point pt2)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtall(mafjfi pen, PointF pt1, PointF pt2)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The integer line coordinates are ignored.
        /// </summary>
        public void ygtalm(mafjfi pen, int x1, int y1, int x2, int y2)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaln(mafjfi pen, float x1, float y1, float x2, float y2)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// A points array of any length, including zero, throws the same way.
        /// </summary>
        public void ygtalo(mafjfi pen, PointF[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalp(mafjfi pen, Point[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The path is not dereferenced, so a null path gives the platform exception.
        /// </summary>
        public void ygtalq(mafjfi pen, mafjiz path)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The angles are not normalised.
        /// </summary>
        public void ygtalr(mafjfi pen, Rectangle rect, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtals(mafjfi pen, RectangleF rect, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalt(mafjfi pen, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalu(mafjfi pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The polygon arrays are not checked for a minimum point count.
        /// </summary>
        public void ygtalv(mafjfi pen, PointF[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalw(mafjfi pen, Point[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalx(mafjfi pen, Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaly(mafjfi pen, int x, int y, int width, int height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtalz(mafjfi pen, float x, float y, float width, float height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// An empty rects array still throws rather than returning quietly.
        /// </summary>
        public void ygtama(mafjfi pen, RectangleF[] rects)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamb(mafjfi pen, Rectangle[] rects)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Null or empty text does not return early; font, brush and point are not read before the
        /// throw.
        /// </summary>
        public void ygtamc(System.String text, mafjez font, mafjeq brush, PointF point)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The format object is ignored along with the rest.
        /// </summary>
        public void ygtamd(System.String text, mafjez font, mafjeq brush, PointF point, mafjfp format)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtame(System.String text, mafjez font, mafjeq brush, RectangleF layoutRectangle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The layout rectangle and format are not used.
        /// </summary>
        public void ygtamf(System.String text, mafjez font, mafjeq brush, RectangleF layoutRectangle, mafjfp format)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamg(System.String text, mafjez font, mafjeq brush, float x, float y)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The x, y and format overload throws the same way.
        /// </summary>
        public void ygtamh(System.String text, mafjez font, mafjeq brush, float x, float y, mafjfp format)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Because ygtais and its overloads never return a mafjiy, no valid container can reach
        /// this method, and it throws for any argument.
        /// </summary>
        public void ygtami(mafjiy container)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The osieou callback is never invoked; the metafile is not opened or read.
        /// </summary>
        public void ygtamj(mafjid metafile, Point destPoint, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// callbackData is neither dereferenced nor handed to the callback.
        /// </summary>
        public void ygtamk(mafjid metafile, Point destPoint, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// imageAttributes is ignored along with the callback.
        /// </summary>
        public void ygtaml(mafjid metafile, Point destPoint, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The source rectangle and unit are ignored.
        /// </summary>
        public void ygtamm(mafjid metafile, Point destPoint, Rectangle srcRect, mafjfd srcUnit, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamn(mafjid metafile, Point destPoint, Rectangle srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamo(mafjid metafile, Point destPoint, Rectangle srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The PointF destination overloads of this family throw in the same way.
        /// </summary>
        public void ygtamp(mafjid metafile, PointF destPoint, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamq(mafjid metafile, PointF destPoint, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamr(mafjid metafile, PointF destPoint, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtams(mafjid metafile, PointF destPoint, RectangleF srcRect, mafjfd srcUnit, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamt(mafjid metafile, PointF destPoint, RectangleF srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamu(mafjid metafile, PointF destPoint, RectangleF srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The destPoints array is not checked for its element count before the throw.
        /// </summary>
        public void ygtamv(mafjid metafile, PointF[] destPoints, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamw(mafjid metafile, PointF[] destPoints, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamx(mafjid metafile, PointF[] destPoints, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamy(mafjid metafile, PointF[] destPoints, RectangleF srcRect, mafjfd srcUnit, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtamz(mafjid metafile, PointF[] destPoints, RectangleF srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtana(mafjid metafile, PointF[] destPoints, RectangleF srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The Point[] destination overloads behave like the PointF[] ones.
        /// </summary>
        public void ygtanb(mafjid metafile, Point[] destPoints, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanc(mafjid metafile, Point[] destPoints, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtand(mafjid metafile, Point[] destPoints, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtane(mafjid metafile, Point[] destPoints, Rectangle srcRect, mafjfd srcUnit, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanf(mafjid metafile, Point[] destPoints, Rectangle srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtang(mafjid metafile, Point[] destPoints, Rectangle srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The Rectangle destination overloads throw before using any argument.
        /// </summary>
        public void ygtanh(mafjid metafile, Rectangle destRect, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtani(mafjid metafile, Rectangle destRect, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanj(mafjid metafile, Rectangle destRect, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtank(mafjid metafile, Rectangle destRect, Rectangle srcRect, mafjfd srcUnit, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanl(mafjid metafile, Rectangle destRect, Rectangle srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanm(mafjid metafile, Rectangle destRect, Rectangle srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The RectangleF destination overloads end this family and throw the same way.
        /// </summary>
        public void ygtann(mafjid metafile, RectangleF destRect, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtano(mafjid metafile, RectangleF destRect, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanp(mafjid metafile, RectangleF destRect, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanq(mafjid metafile, RectangleF destRect, RectangleF srcRect, mafjfd srcUnit, osieou callback)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanr(mafjid metafile, RectangleF destRect, RectangleF srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This overload with every argument still throws without invoking the callback.
        /// </summary>
        public void ygtans(mafjid metafile, RectangleF destRect, RectangleF srcRect, mafjfd srcUnit, osieou callback, System.IntPtr callbackData, mafjhx imageAttributes)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The rectangle is not read, so an empty rectangle throws too.
        /// </summary>
        public void ygtant(Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// A null region is not distinguished from a valid one.
        /// </summary>
        public void ygtanu(mafjfk region)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The brush and points are not read; a null brush is not rejected separately.
        /// </summary>
        public void ygtanv(mafjeq brush, PointF[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanw(mafjeq brush, PointF[] points, mafjiw fillMode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// tension is not range-checked, so negative or NaN values reach the same throw.
        /// </summary>
        public void ygtanx(mafjeq brush, PointF[] points, mafjiw fillMode, float tension)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtany(mafjeq brush, Point[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtanz(mafjeq brush, Point[] points, mafjiw fillMode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The integer-point overload with mode and tension also throws.
        /// </summary>
        public void ygtaoa(mafjeq brush, Point[] points, mafjiw fillMode, float tension)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The fill-rectangle overloads ignore their bounds.
        /// </summary>
        public void ygtaob(mafjeq brush, Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaoc(mafjeq brush, RectangleF rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Zero or negative width and height are not treated as a no-op.
        /// </summary>
        public void ygtaod(mafjeq brush, int x, int y, int width, int height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaoe(mafjeq brush, float x, float y, float width, float height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The path is not dereferenced before the exception.
        /// </summary>
        public void ygtaof(mafjeq brush, mafjiz path)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// A sweep angle of 0 or over 360 degrees is not handled specially.
        /// </summary>
        public void ygtaog(mafjeq brush, Rectangle rect, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaoh(mafjeq brush, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaoi(mafjeq brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Polygon fills with fewer than three points throw the same platform exception as larger
        /// arrays.
        /// </summary>
        public void ygtaoj(mafjeq brush, PointF[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaok(mafjeq brush, PointF[] points, mafjiw fillMode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaol(mafjeq brush, Point[] points)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaom(mafjeq brush, Point[] points, mafjiw fillMode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The rectangle-fill overloads from here throw before reading brush or bounds.
        /// </summary>
        public void ygtaon(mafjeq brush, Rectangle rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaoo(mafjeq brush, RectangleF rect)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaop(mafjeq brush, int x, int y, int width, int height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaoq(mafjeq brush, float x, float y, float width, float height)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// An empty rects array throws rather than being skipped.
        /// </summary>
        public void ygtaor(mafjeq brush, RectangleF[] rects)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void ygtaos(mafjeq brush, Rectangle[] rects)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Neither the brush nor the region is read.
        /// </summary>
        public void ygtaot(mafjeq brush, mafjfk region)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// This parameterless call throws too, so there is nothing to flush or finish.
        /// </summary>
        public void ygtaou()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The intention value is ignored before the throw.
        /// </summary>
        public void ygtaov(mafjix intention)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Hidden from completion lists by EditorBrowsableState.Never, yet public and callable; it
        /// returns no object.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object ygtapc()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// A nested public delegate type used by the image overloads. No method here invokes it, so
        /// its bool result is never read in this class.
        /// </summary>
        public delegate bool osieot(System.IntPtr callbackData);

        /// <summary>
        /// The delegate type taken by the metafile overloads. Since those methods throw first, no
        /// instance of it is ever called here, and none of its five arguments is ever supplied by
        /// this class.
        /// </summary>
        public delegate bool osieou(mafjhp recordType, int flags, int dataSize, System.IntPtr data, mafjij callbackData);
    } // class
} // namespace
