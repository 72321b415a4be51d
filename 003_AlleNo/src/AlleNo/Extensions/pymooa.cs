using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class pymooa<b> where b : pymolh, new()
    {
        /// <summary>
        /// Turns any exception in the chain into a licensing error that includes the message so
        /// far. The throw after it only runs if Throw returns.
        /// </summary>
        public static bool outkul(String key, string product, Assembly assembly, out string message)
        {
            message = "";
            try
            {
                // The chain always starts from the fixed seed mckicj(3603).
                return pymoob<b>.Loop((ulong)pymsha.mckicj(3603), key, product, assembly, out message);
            }
            catch(Exception ex)
            {
                TorteNo.Exceptions.LicensingException.Throw((message + pymsgz.mckicg(396462) + ex.Message).Trim());
                throw new Exception(pymsgz.mckicg(396449));
            }
        }

    }


    internal static class pymoob<b> where b : pymolh, new()
    {
        /// <summary>
        /// The first loop is a state machine. The XOR applied to State picks the next case, and the
        /// default case restarts from the seed state.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            int Hash = 0;
            Message = "";
            pointless_number %= (ulong)pymsha.mckicj(3604);

            // The starting state must XOR with mckicj(394) into the range -119 to -116, or the
            // loop spins through the default case.
            int State = pymqwp.uajbon(22);
            bool Done = false;
            while (!Done)
            {
                State ^= pymsha.mckicj(394);
                switch (State + 119) {
                    case 0: State = -12; break;
                    case 1: if (pointless_number % (ulong)pymsha.mckicj(3606) >= (ulong)pymsha.mckicj(9)) { Done = true; } else { State = -15; }; break;
                    case 2: if (pointless_number >= (ulong)pymsha.mckicj(3605)) { return pymooc<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message); } State = -9; break;
                    case 3: pointless_number ^= (ulong)pymsha.mckicj(3607); Done = true; break;
                    default: State = pymqwp.uajbon(22); break;
                }
            }
            ulong Mod = pointless_number % (ulong)pymsha.mckicj(3608);

            // The second loop only leaves through a return. Hash starts at 0, so the case -120
            // check depends on the order in which the cases are visited.
            State = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(32);
            while (true)
            {
                State ^= pymsha.mckicj(637);
                switch (State) {
                    case -120:
                        if ((Hash.ToString() + pymsgz.mckicg(396437)).ToArray().Count() >= pymsha.mckicj(5))
                        {
                            return pymooc<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        State = -2; break;
                    case -119:
                        Hash = Mod.ToString(pymsgz.mckicg(396428)).GetHashCode(); State = -4; break;
                    case -118:
                        Message = String.Format(pymsgz.mckicg(396430), pointless_number); State = -8; break;
                    case -117:
                        State = -1; break;
                    case -116:
                        return pymsha.mckicj(1) != 0;
                    default:
                        State = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(32); break;
                }
            }
        }

    }
    internal static class pymooc<b> where b : pymolh, new()
    {
        /// <summary>
        /// Same structure as pymoob but with its own seeds and tables. On success it passes the key
        /// to pymood.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            int Hash = 0;
            Message = "";
            pointless_number %= (ulong)pymsha.mckicj(3609);

            int State = pymqwp.uajbon(26);
            bool Done = false;
            while (!Done)
            {
                State ^= pymsha.mckicj(373);
                switch (State + 118) {
                    case 0: State = -4; break;
                    case 1: if (pointless_number % (ulong)pymsha.mckicj(3369) >= (ulong)pymsha.mckicj(3)) { Done = true; } else { State = -5; }; break;
                    case 2: if (pointless_number >= (ulong)pymsha.mckicj(838)) { return pymood<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message); } State = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(32); break;
                    case 3: pointless_number ^= (ulong)pymsha.mckicj(3610); Done = true; break;
                    default: State = pymqwp.uajbon(26); break;
                }
            }
            ulong Mod = pointless_number % (ulong)pymsha.mckicj(406);

            // The external seed value, after XOR with mckicj(637), must land on -113 to -109 for
            // the loop to make progress.
            State = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(81);
            while (true)
            {
                State ^= pymsha.mckicj(637);
                switch (State) {
                    case -113:
                        Message = String.Format(pymsgz.mckicg(396671), pointless_number); State = -25; break;
                    case -112:
                        Hash = Mod.ToString(pymsgz.mckicg(396655)).GetHashCode(); State = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(85); break;
                    case -111:
                        State = -27; break;
                    case -110:
                        if ((Hash.ToString() + pymsgz.mckicg(396641)).ToArray().Count() < pymsha.mckicj(5))
                        {
                            State = -5; break;
                        }
                        return pymood<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case -109:
                        return pymsha.mckicj(1) != 0;
                    default:
                        State = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(81); break;
                }
            }
        }

    }

    internal static class pymood<b> where b : pymolh, new()
    {
        /// <summary>
        /// Same structure again, with the loop bias now +113. On success it passes the key to
        /// pymooe.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            int Hash = 0;
            Message = "";
            pointless_number %= (ulong)pymsha.mckicj(3611);

            int State = pymsha.mckicj(12);
            bool Done = false;
            while (!Done){
                State ^= pymsha.mckicj(677);
                switch (State - 113) {
                    case 0: if (pointless_number >= (ulong)pymsha.mckicj(3612)) { return pymooe<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message); } State = 11; break;
                    case 1: if (pointless_number % (ulong)pymsha.mckicj(3147) >= (ulong)pymsha.mckicj(4)) { Done = true; } else { State = 13; }; break;
                    case 2: State = 10; break;
                    case 3: pointless_number ^= (ulong)pymsha.mckicj(3613); Done = true; break;
                    default: State = pymsha.mckicj(12); break;
                }
            }
            ulong Mod = pointless_number % (ulong)pymsha.mckicj(3614);

            // This seed is XORed with mckicj(332) rather than 637, so the case labels -122 to -118
            // depend on that pairing.
            State = pymokz.itlxxq(62);
            while (true)
            {
                State ^= pymsha.mckicj(332);
                switch (State) {
                    case -122:
                        if ((Hash.ToString() + pymsgz.mckicg(396632)).ToArray().Count() >= pymsha.mckicj(5))
                        {
                            return pymooe<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        State = -4; break;
                    case -121:
                        Message = String.Format(pymsgz.mckicg(396639), pointless_number); State = -15; break;
                    case -120:
                        State = -13; break;
                    case -119:
                        Hash = Mod.ToString(pymsgz.mckicg(396608)).GetHashCode(); State = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(32); break;
                    case -118:
                        return pymsha.mckicj(1) != 0;
                    default:
                        State = pymokz.itlxxq(62); break;
                }
            }
        }

    }
}
