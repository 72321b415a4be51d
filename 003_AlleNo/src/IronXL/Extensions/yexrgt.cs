/*
 * Declares read-only static properties of type yexrgs, and every getter throws
 * PlatformNotSupportedException with the message from yexrgn.yrrxdv instead of returning a value.
 * Nothing is stored or cached, so there is no shared state and no call order to keep. Any code
 * that reads one of these properties fails at that read. Callers that must keep running have to
 * avoid these members or catch the exception, which derives from NotSupportedException.
 */
using IronXL.Extensions;
using System;

namespace IronXL.Extensions
{
    internal static class yexrgt
    {
        /// <summary>
        /// The getter throws before producing any yexrgs, so there is no value to compare against
        /// or cache.
        /// </summary>
        public static yexrgs Transparent
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The exception propagates straight to the reader, since no getter in this class catches
        /// anything.
        /// </summary>
        public static yexrgs AliceBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Each read builds a new exception object, so two failed reads never share one instance.
        /// </summary>
        public static yexrgs AntiqueWhite
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Has no setter, so assigning to it is a compile error rather than a runtime failure.
        /// </summary>
        public static yexrgs Aqua
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// nameof(yexrgt.Aquamarine) does not run the getter, so it is the one use that does not
        /// throw.
        /// </summary>
        public static yexrgs Aquamarine
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// As a method argument, it throws before the called method starts.
        /// </summary>
        public static yexrgs Azure
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a variable initializer, it throws before the assignment, leaving the variable unset.
        /// </summary>
        public static yexrgs Beige
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Inside a lambda, it throws only when the lambda runs, not when the lambda is created.
        /// </summary>
        public static yexrgs Bisque
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// On the right of ??, it is read and throws only when the left operand is null.
        /// </summary>
        public static yexrgs Black
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a ternary, only the branch that is evaluated reads it, so the other branch may run
        /// safely.
        /// </summary>
        public static yexrgs BlanchedAlmond
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// catch (NotSupportedException) also catches this, since PlatformNotSupportedException
        /// derives from it.
        /// </summary>
        public static yexrgs Blue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Read through PropertyInfo.GetValue, the exception arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static yexrgs BlueViolet
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Nothing runs before the throw, so retrying the read gives the same result each time.
        /// </summary>
        public static yexrgs Brown
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a == comparison with another property here, the left operand is read first and throws
        /// first.
        /// </summary>
        public static yexrgs BurlyWood
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In string interpolation, it throws before any formatting takes place.
        /// </summary>
        public static yexrgs CadetBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In an array initializer listing several of these, the first one listed is where it
        /// throws.
        /// </summary>
        public static yexrgs Chartreuse
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Because the class is static, it is reached only as yexrgt.Chocolate and cannot be
        /// overridden.
        /// </summary>
        public static yexrgs Chocolate
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The stack trace of the exception starts inside this getter.
        /// </summary>
        public static yexrgs Coral
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its getter holds only the throw statement, with no fallback value.
        /// </summary>
        public static yexrgs CornflowerBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it inside a using or lock block still unwinds that block through the exception.
        /// </summary>
        public static yexrgs Cornsilk
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// No backing field exists, so nothing can be set to make later reads succeed.
        /// </summary>
        public static yexrgs Crimson
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Like every getter here, it passes yexrgn.yrrxdv as the exception message.
        /// </summary>
        public static yexrgs Cyan
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Passed into a params array, it throws while the array is still being built.
        /// </summary>
        public static yexrgs DarkBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a switch expression arm, it throws only when that arm is selected.
        /// </summary>
        public static yexrgs DarkCyan
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Under &amp;&amp; or ||, it is skipped when short-circuiting leaves it unread.
        /// </summary>
        public static yexrgs DarkGoldenrod
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Stored into a field through an object initializer, it throws before the object is
        /// returned.
        /// </summary>
        public static yexrgs DarkGray
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a LINQ Select, it throws during enumeration, not when the query is built.
        /// </summary>
        public static yexrgs DarkGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In an async method, the exception surfaces when the returned task is awaited.
        /// </summary>
        public static yexrgs DarkKhaki
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its type is yexrgs, so any code that expects a yexrgs from here gets an exception
        /// instead.
        /// </summary>
        public static yexrgs DarkMagenta
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// A try/finally around the read still runs its finally block.
        /// </summary>
        public static yexrgs DarkOliveGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Read in a static field initializer elsewhere, it makes that type's initialization fail.
        /// </summary>
        public static yexrgs DarkOrange
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Default-parameter values cannot use it, since it is a property and not a constant.
        /// </summary>
        public static yexrgs DarkOrchid
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// It is static and has no instance to lock on, so the throw does not depend on threads.
        /// </summary>
        public static yexrgs DarkRed
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Concurrent reads from several threads each throw on their own.
        /// </summary>
        public static yexrgs DarkSalmon
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Tuple construction that includes it throws before the tuple exists.
        /// </summary>
        public static yexrgs DarkSeaGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Inside a foreach body it throws on the first pass that reads it.
        /// </summary>
        public static yexrgs DarkSlateBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a collection initializer, Add is never called for it because the read throws first.
        /// </summary>
        public static yexrgs DarkSlateGray
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Returned from a method, it throws inside that method, not at the caller's use.
        /// </summary>
        public static yexrgs DarkTurquoise
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Code that only reads other members of the class does not reach this getter.
        /// </summary>
        public static yexrgs DarkViolet
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it in a constructor stops that constructor, so the object never completes.
        /// </summary>
        public static yexrgs DeepPink
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Captured in a local function, it throws only when that function is called.
        /// </summary>
        public static yexrgs DeepSkyBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Used as a dictionary value during Add, the dictionary is left unchanged.
        /// </summary>
        public static yexrgs DimGray
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a yield return, it throws when the iterator reaches that step.
        /// </summary>
        public static yexrgs DodgerBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Wrapping it in Lazy&lt;T&gt; only delays the throw until Value is first read.
        /// </summary>
        public static yexrgs Firebrick
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The exception carries no inner exception, since nothing else fails first.
        /// </summary>
        public static yexrgs FloralWhite
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// An exception filter using when can tell this throw apart by type.
        /// </summary>
        public static yexrgs ForestGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Assigning it to a discard still evaluates it, so _ = yexrgt.Fuchsia throws.
        /// </summary>
        public static yexrgs Fuchsia
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Being a property, its getter runs on each access and never serves a stored value.
        /// </summary>
        public static yexrgs Gainsboro
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Comparing it with itself throws on the first read, before any comparison runs.
        /// </summary>
        public static yexrgs GhostWhite
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Casting the read result is never reached, because the read throws first.
        /// </summary>
        public static yexrgs Gold
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// A debugger watch on it shows the exception instead of a value.
        /// </summary>
        public static yexrgs Goldenrod
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its getter ignores thread, culture and time, since it takes no input.
        /// </summary>
        public static yexrgs Gray
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Pattern matching on it, such as is null, throws before the test.
        /// </summary>
        public static yexrgs Green
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// With a null-conditional ?. after it, the access still throws, because the receiver read
        /// comes first.
        /// </summary>
        public static yexrgs GreenYellow
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Within a checked block it behaves the same, since no arithmetic is involved.
        /// </summary>
        public static yexrgs Honeydew
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Pass-through code that forwards it to another API fails at the forwarding line.
        /// </summary>
        public static yexrgs HotPink
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// No overload or alternate accessor exists, so this getter is the only way in.
        /// </summary>
        public static yexrgs IndianRed
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Read inside Task.Run, the exception is stored on the task and rethrown when awaited.
        /// </summary>
        public static yexrgs Indigo
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Logging frameworks that format it eagerly throw during the log call.
        /// </summary>
        public static yexrgs Ivory
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Code that caches it in a static readonly field throws during that type's initialization.
        /// </summary>
        public static yexrgs Khaki
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The throw is unconditional, so no input or state can change the outcome.
        /// </summary>
        public static yexrgs Lavender
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// An out or ref argument cannot take it, since properties cannot be passed by reference.
        /// </summary>
        public static yexrgs LavenderBlush
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The exception type is fixed; callers matching on a message need yexrgn.yrrxdv.
        /// </summary>
        public static yexrgs LawnGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Mixed with reads of other types' members, it throws wherever it is first reached.
        /// </summary>
        public static yexrgs LemonChiffon
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it in a finally block replaces any exception already in flight.
        /// </summary>
        public static yexrgs LightBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it inside a catch block raises a new exception from within the handler.
        /// </summary>
        public static yexrgs LightCoral
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Tests that expect PlatformNotSupportedException can assert on any single read.
        /// </summary>
        public static yexrgs LightCyan
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The member name is long but behaves like every other getter here.
        /// </summary>
        public static yexrgs LightGoldenrodYellow
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Combined in an expression with +, the left operand throws first if it is a property
        /// here.
        /// </summary>
        public static yexrgs LightGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Interface or delegate wrappers do not change the outcome; the getter still throws.
        /// </summary>
        public static yexrgs LightGray
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Deferred reads through Func&lt;yexrgs&gt; throw at Invoke time.
        /// </summary>
        public static yexrgs LightPink
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Each caller's stack trace shows its own call site above this getter.
        /// </summary>
        public static yexrgs LightSalmon
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// As an attribute argument it is rejected at compile time, since it is not constant.
        /// </summary>
        public static yexrgs LightSeaGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Returned from an expression-bodied member elsewhere, the throw happens when that member
        /// runs.
        /// </summary>
        public static yexrgs LightSkyBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Read twice in one statement, the first read throws and the second never runs.
        /// </summary>
        public static yexrgs LightSlateGray
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// A static using for yexrgt lets callers write LightSteelBlue unqualified, with the same
        /// throw.
        /// </summary>
        public static yexrgs LightSteelBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Since nothing is memoized, no warm-up call can make it succeed.
        /// </summary>
        public static yexrgs LightYellow
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Read in a constructor chained with this(...), the chained call aborts both constructors.
        /// </summary>
        public static yexrgs Lime
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Inside an expression tree it throws only when the compiled tree runs.
        /// </summary>
        public static yexrgs LimeGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a struct initializer, the struct field stays at its default because the read fails.
        /// </summary>
        public static yexrgs Linen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Nested calls such as f(g(yexrgt.Magenta)) throw before g starts.
        /// </summary>
        public static yexrgs Magenta
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Deconstruction that includes it throws before any target is assigned.
        /// </summary>
        public static yexrgs Maroon
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Compound assignment with it on the right throws before the left side is written.
        /// </summary>
        public static yexrgs MediumAquamarine
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Read during Dispose, it turns a quiet cleanup into a thrown exception.
        /// </summary>
        public static yexrgs MediumBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// On the right side of an assignment, the left target is left unchanged.
        /// </summary>
        public static yexrgs MediumOrchid
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Serializers that read every static property would throw on reaching this one.
        /// </summary>
        public static yexrgs MediumPurple
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Property-listing code that only reads names and types, without calling GetValue, does
        /// not throw.
        /// </summary>
        public static yexrgs MediumSeaGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// An await of code that reads it resumes into the exception.
        /// </summary>
        public static yexrgs MediumSlateBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its getter does not touch yexrgs, so yexrgs itself is not involved in the failure.
        /// </summary>
        public static yexrgs MediumSpringGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The throw is a statement, so the getter has no reachable return.
        /// </summary>
        public static yexrgs MediumTurquoise
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a string.Format argument list, it throws before Format is called.
        /// </summary>
        public static yexrgs MediumVioletRed
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// As a default in GetValueOrDefault(key, yexrgt.MidnightBlue), it throws even when the key
        /// exists.
        /// </summary>
        public static yexrgs MidnightBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a foreach over a list built from these properties, building the list throws first.
        /// </summary>
        public static yexrgs MintCream
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In unit-test setup, it fails the setup rather than the test body.
        /// </summary>
        public static yexrgs MistyRose
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// As a key lookup argument, it throws before the lookup starts.
        /// </summary>
        public static yexrgs Moccasin
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Shadowing the class with another named yexrgt would change which getter runs.
        /// </summary>
        public static yexrgs NavajoWhite
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it in a ToString override makes that override throw.
        /// </summary>
        public static yexrgs Navy
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Read inside a using declaration's expression, no resource is acquired.
        /// </summary>
        public static yexrgs OldLace
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a conditional like x ?? yexrgt.Olive, a non-null x avoids the throw entirely.
        /// </summary>
        public static yexrgs Olive
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its getter allocates only the exception, with no other object created first.
        /// </summary>
        public static yexrgs OliveDrab
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Event handlers that read it throw back into the event raiser.
        /// </summary>
        public static yexrgs Orange
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Equality checks against it fail before any Equals is called.
        /// </summary>
        public static yexrgs OrangeRed
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// A generic method given it as an argument fails before type-specific code runs.
        /// </summary>
        public static yexrgs Orchid
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Parallel loops that read it collect the throws into an AggregateException.
        /// </summary>
        public static yexrgs PaleGoldenrod
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its failure is not cached, so each access allocates and throws afresh.
        /// </summary>
        public static yexrgs PaleGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Inside a lock, the lock is released as the exception leaves the block.
        /// </summary>
        public static yexrgs PaleTurquoise
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it in a property initializer of another class stops that object's construction.
        /// </summary>
        public static yexrgs PaleVioletRed
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// As part of a record's positional arguments, it throws before the record is created.
        /// </summary>
        public static yexrgs PapayaWhip
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a with expression, it throws before the copy is made.
        /// </summary>
        public static yexrgs PeachPuff
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// A short name like this behaves the same as every longer member here.
        /// </summary>
        public static yexrgs Peru
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Arguments evaluated to its right in a call are never evaluated once it throws.
        /// </summary>
        public static yexrgs Pink
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Calling code compiled against it still builds and only fails at run time.
        /// </summary>
        public static yexrgs Plum
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Inline reads in XML or JSON building code throw before any output is written.
        /// </summary>
        public static yexrgs PowderBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// No per-property message varies; all share yexrgn.yrrxdv.
        /// </summary>
        public static yexrgs Purple
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Red is read like any other member here and throws identically.
        /// </summary>
        public static yexrgs Red
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Local copies made from it never exist, since the read never returns.
        /// </summary>
        public static yexrgs RosyBrown
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a static constructor elsewhere, reading it throws TypeInitializationException for
        /// that type.
        /// </summary>
        public static yexrgs RoyalBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Configuration code that picks a default through it fails when that default is chosen.
        /// </summary>
        public static yexrgs SaddleBrown
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// A fallback chain a ?? b ?? yexrgt.Salmon reaches this only when a and b are null.
        /// </summary>
        public static yexrgs Salmon
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Conversions applied to it, implicit or explicit, never run.
        /// </summary>
        public static yexrgs SandyBrown
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reads from different app domains or contexts all throw the same way.
        /// </summary>
        public static yexrgs SeaGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Inside a generic type's static field, each closed type that reads it throws on its own
        /// initialization.
        /// </summary>
        public static yexrgs SeaShell
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Comparison-based sorting that reads it throws on the first comparison.
        /// </summary>
        public static yexrgs Sienna
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In a HashSet initializer, no hash is taken because the read throws first.
        /// </summary>
        public static yexrgs Silver
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Benchmarks or loops that read it abort on the first iteration.
        /// </summary>
        public static yexrgs SkyBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// A property that forwards to it throws at its own call site.
        /// </summary>
        public static yexrgs SlateBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The getter makes no allocation besides the exception and does no I/O.
        /// </summary>
        public static yexrgs SlateGray
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it in a switch statement case body throws only when that case runs.
        /// </summary>
        public static yexrgs Snow
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// As a tuple element default, the whole tuple expression fails.
        /// </summary>
        public static yexrgs SpringGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its getter has no branching, so code coverage of it is one line.
        /// </summary>
        public static yexrgs SteelBlue
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// In an if condition, the condition throws and neither branch runs.
        /// </summary>
        public static yexrgs Tan
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Consumers cannot mock it, since static properties cannot be overridden.
        /// </summary>
        public static yexrgs Teal
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it after other properties here have thrown still throws again.
        /// </summary>
        public static yexrgs Thistle
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Assigning it into an array slot leaves that slot unchanged.
        /// </summary>
        public static yexrgs Tomato
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// As an out-of-band default in configuration parsing, it fails when chosen.
        /// </summary>
        public static yexrgs Turquoise
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Its getter takes no lock and touches no shared state before throwing.
        /// </summary>
        public static yexrgs Violet
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Used in a while condition, the loop body never runs.
        /// </summary>
        public static yexrgs Wheat
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it in a finalizer throws on the finalizer thread.
        /// </summary>
        public static yexrgs White
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Inside a constructor parameter default, it is rejected because it is not constant.
        /// </summary>
        public static yexrgs WhiteSmoke
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Reading it as part of a return statement throws before the method returns.
        /// </summary>
        public static yexrgs Yellow
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// The last member behaves like all the rest: no value, only the exception.
        /// </summary>
        public static yexrgs YellowGreen
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
    }
}
