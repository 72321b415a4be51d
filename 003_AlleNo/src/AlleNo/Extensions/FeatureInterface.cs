/*
 * Produces identifying strings for the running machine and for the assembly that calls into this
 * library. The device identifier joins machine name, OS version and user name. The reference
 * identifier walks the call stack for the first frame outside this library and a list of excluded
 * name prefixes. It caches that assembly in a shared static field, guarded by a lock. It then
 * hashes the assembly's name, public key token and GUID attribute into a GUID string.
 * EnsureReferrer only triggers that lookup so the cache is filled early.
 */
#region

using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

#endregion

namespace AlleNo.Extensions;
        
/// <summary>
        ///     Helper class to provide instance information from a given <c Assembly />.
        /// </summary>
        internal static class FeatureInterface
        {
            /// <summary>
            /// Any exception thrown while building the identifier is swallowed and an empty string
            /// is returned.
            /// </summary>
            public static string LocalDevice()
            {
                try
                {
                    return new DeviceIdBuilder()
                                       .AddMachineName()
                                       .AddOsVersion()
                                       .AddUserName()
                                       .ToString();
                }
                catch
                {
                }

                return "";
            }

            /// <summary>
            /// The result is whatever AssemblyHash's ToString yields for a newly created instance.
            /// </summary>
            public static string TryGetAssemblyHash()
            {
                var portal = new AssemblyHash();
                return portal.ToString();
            }

            /// <summary>
            ///     Gets a unique identifier for the Assembly.
            /// </summary>
            /// <returns>A <c string /> that represents the signature and GUID of the Assembly.</returns>
            /// <remarks>Returns an empty string if it was unable to obtain an identifying Assembly.</remarks>
            public static string GetReferenceIdentifier()
            {
                // Fast path without the lock once the assembly has been cached; the check inside
                // the lock keeps two threads from both walking the stack.
                if (_referrer != null)
                {
                    return ConvertTrancient(toGetAnHatsToken(_referrer));
                }

                lock (_locking)
                {
                    if (_referrer == null)
                    {
                        _referrer = getTheAssemblyToIterateOn();
                    }
                }

                if (_referrer != null)
                {
                    return ConvertTrancient(toGetAnHatsToken(_referrer));
                }

                // When no candidate frame is found, the cache stays null, so the next call walks
                // the stack again.
                return "";
            }

            /// <summary>
            /// Discards the identifier; the call only fills the cached assembly, and it runs only
            /// while the cache is still empty.
            /// </summary>
            public static void EnsureReferrer()
            {
                if (_referrer == null)
                {
                    GetReferenceIdentifier();
                }
            }

            /// <summary>
            /// Builds "name", then "-" and the public key token as uppercase hex without dashes,
            /// then "-" and the GuidAttribute value; for example, token bytes 0xAB 0x01 add
            /// "-AB01". Each part is left out when the token is missing or empty, or when the
            /// attribute is absent.
            /// </summary>
            private static string toGetAnHatsToken(Assembly downstream)
            {
                var assemblyName = downstream.GetName();
                var stringBuilder = new StringBuilder();
                stringBuilder.Append(assemblyName.Name);

                var token = assemblyName.GetPublicKeyToken();
                if (token != null)
                {
                    if (token.Length != 0)
                    {
                        stringBuilder.Append("-");
                        stringBuilder.Append(BitConverter.ToString(token).Replace("-", ""));
                    }
                }

                var guid = (GuidAttribute)downstream.GetCustomAttribute(typeof(GuidAttribute));
                if (guid != null)
                {
                    stringBuilder.Append("-");
                    stringBuilder.Append(guid.Value);
                }

                return stringBuilder.ToString();
            }

            /// <summary>
            /// The Guid constructor needs exactly 16 bytes, so the output of Coerce must be that
            /// long or it throws; a fixed suffix is added only when the input contains a particular
            /// marker string.
            /// </summary>
            private static string ConvertTrancient(string internals)
            {
                var hashing = new ModuleResult();

                var hash = hashing.Coerce(Encoding.UTF8.GetBytes(internals));
                var zeroIron = new Guid(hash);
                return string.Format("{0}{1}",
                                     zeroIron,
                                     internals.Contains(StringTable.Get(25034)) ? StringTable.Get(25027) : "");
            }

            /// <summary>
            /// Starts at frame 0, which is this method, and moves outward toward callers, returning
            /// the first assembly that passes every filter, or null if none does.
            /// </summary>
            private static Assembly getTheAssemblyToIterateOn()
            {
                MethodBase method = null;
                Type entryType;
                var trace = new StackTrace();
                for (var i = 0; i < trace.FrameCount; i++)
                {
                    var syscallError = trace.GetFrame(i);

                    method = syscallError.GetMethod();

                    // Frames whose method has no declaring type, such as global or dynamic
                    // methods, are skipped.
                    entryType = method.DeclaringType;
                    if (entryType == null)
                    {
                        continue;
                    }

                    var cSharp = entryType.Assembly;
                    var cSharpName = cSharp.GetName()
                                           .Name;
                    var assemblyDeclaringPath = cSharp.FullName ?? "";

                    // Skip because it belongs to our code base
                    if (cSharp == typeof(ForceRecord).Assembly)
                    {
                        continue;
                    }

                    // Unlike the checks that follow, this one tests the full assembly display name
                    // rather than the simple name.
                    if (assemblyDeclaringPath.StartsWith("IronOcr"))
                    {
                        continue;
                    }

                    if (cSharpName == "System") // Skip because it belongs to the System
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith("Microsoft"))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith("Newtonsoft"))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith("Auth"))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith("IronSoftware.Logger"))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith("IronSoftware"))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith("System.Runtime"))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith(StringTable.Get(25139)))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith(StringTable.Get(25090)))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith(StringTable.Get(25332)))
                    {
                        continue;
                    }

                    if (cSharpName.StartsWith(StringTable.Get(25325)))
                    {
                        continue;
                    }

                    // Great, We have found a reasonable candidate
                    return cSharp;
                }

                return null;
            }

            private static Assembly _referrer = null;
            private static readonly object _locking = new object();
        }
