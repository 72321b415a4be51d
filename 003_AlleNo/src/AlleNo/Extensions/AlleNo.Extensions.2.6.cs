/*
 * Turns a string or byte array into a fixed-size digest, and defines two tvelgg implementations
 * that carry an assembly, a timestamp and several strings. In tveley, kbtxpe pads the input,
 * splits it into blocks, folds each block into four running state words and writes those words out
 * as the digest. The message and the state words live in instance fields between these steps.
 * tvelfa supplies live values: its own assembly, the current UTC time and preset strings. tvelez
 * copies another tvelgg once at construction, so its values stop changing, and it moves the
 * source's rgpqmd into fsnlmm.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Calls on one instance must not overlap, because every stage of a digest reads and writes the
    /// message, the state words and blockWords as fields.
    /// </summary>
    internal sealed class tveley
    {
        /// <summary>
        /// Indexed by round step, so it needs one entry for each step below tvelid.vlqgvg(0xD);
        /// shiftAmounts follows the same rule.
        /// </summary>
        private readonly uint[] roundConstants;
        private readonly int[] shiftAmounts;
        private uint stateA;

        private uint stateB;

        private uint stateC;

        private uint stateD;

        private uint initialA, initialB, initialC, initialD;

        private bool initialCaptured;

        /// <summary>
        /// Holds the words of the current block; LoadBlock fills it and ProcessBlock reads it
        /// through wordIndex.
        /// </summary>
        private readonly uint[] blockWords;

        private byte[] message;
        /// <summary>
        /// Encodes as UTF-8, so equal strings always produce equal bytes and therefore equal
        /// digests.
        /// </summary>
        public byte[] kbtxpd(string text) {
            return kbtxpe(System.Text.Encoding.UTF8.GetBytes(text));
        }
        public byte[] kbtxpe(byte[] data)
        {
            message = data;
            // The starting state words are remembered on the first call and restored on every
            // later call, so each digest begins from the same state.
            if (!initialCaptured)
            {
                initialA = stateA; initialB = stateB; initialC = stateC; initialD = stateD;
                initialCaptured = true;
            }
            else
            {
                stateA = initialA; stateB = initialB; stateC = initialC; stateD = initialD;
            }
            byte[] paddedMessage = PadMessage();
            // The word count is the padded length scaled by the two vlqgvg values, and the loop
            // below handles one block per tvelid.vlqgvg(0x33) words.
            uint blockIndex = (uint)(tvelid.vlqgvg(0x0));
            uint wordCount = (uint)(paddedMessage.Length *
                                    tvelid.vlqgvg(0x13)) /
                             (uint)(tvelid.vlqgvg(0x11));

            for (; blockIndex <
                   (wordCount / (uint)(tvelid.vlqgvg(0x33)));
                 blockIndex += (uint)(tvelid.vlqgvg(0x1)))
            {
                // LoadBlock must run first, because ProcessBlock reads only blockWords and never
                // touches the padded bytes directly.
                LoadBlock(paddedMessage, blockIndex);
                ProcessBlock();
            }

            byte[] digest = new byte[
             tvelid.vlqgvg(0x33)];

            // BitConverter.GetBytes uses the host's byte order, so the byte layout of each state
            // word in the digest follows the machine. The four copies place A, B, C and D at
            // successive offsets.
            System.Array.Copy(
                (System.Array)(System.BitConverter
                                    .GetBytes(
                                        stateA)),
                tvelid.vlqgvg(0x0),
                (System.Array)(digest),
                tvelid.vlqgvg(0x0),
                tvelid.vlqgvg(0x7));

            System.Array.Copy(
                (System.Array)(System.BitConverter
                                    .GetBytes(
                                        stateB)),
                tvelid.vlqgvg(0x0),
                (System.Array)(digest),
                tvelid.vlqgvg(0x7),
                tvelid.vlqgvg(0x7));

            System.Array.Copy(
                (System.Array)(System.BitConverter
                                    .GetBytes(
                                        stateC)),
                tvelid.vlqgvg(0x0),
                (System.Array)(digest),
                tvelid.vlqgvg(0x13),
                tvelid.vlqgvg(0x7));

            System.Array.Copy(
                (System.Array)(System.BitConverter
                                    .GetBytes(
                                        stateD)),
                tvelid.vlqgvg(0x0),
                (System.Array)(digest),
                tvelid.vlqgvg(0x31),
                tvelid.vlqgvg(0x7));

            return digest;
        }
        /// <summary>
        /// Runs the round steps over one loaded block, using working copies of the four state
        /// words, and then adds those copies back into the state.
        /// </summary>
        private void ProcessBlock()
        {
            uint sum = default;
            uint a =
                     stateA;
            uint b = stateB;
            uint c = stateC;
            uint d = stateD;
            uint mix = (uint)
                            (tvelid.vlqgvg(0x0));
            int wordIndex = tvelid.vlqgvg(0x0);
            int step;
            for
            (step = (tvelid.vlqgvg(0x0));
             step < (tvelid.vlqgvg(0xD));
             step +=
                     (tvelid.vlqgvg(0x1)))
            {
                // The ranges are tested in order, so a step that matches more than one range takes
                // the first match. A step that matches none keeps mix and wordIndex from the
                // previous step.
                if
                    ((step >=
                      (tvelid.vlqgvg(0x0))) &&
                     (step <=
                      (tvelid.vlqgvg(0x30))))
                {
                    // Takes each bit from c where b has a 1 and from d where b has a 0; for
                    // example, with b=1, c=1 and d=0 the bit is 1.
                    mix = b &
                                   c |
                               ~b &
                               d;

                    wordIndex = step;
                }
                else if
                    ((step >=
                      (tvelid.vlqgvg(0x33))) && ((step <=
                                                  (tvelid.vlqgvg(0x28D)))))
                {
                    // Takes each bit from b where d has a 1 and from c where d has a 0; for
                    // example, with b=1, c=0 and d=1 the bit is 1.
                    mix = b &
                                   d |
                                c &
                                ~d;

                    // The modulo keeps the reordered index below tvelid.vlqgvg(0x33), so it stays
                    // inside the block's words.
                    wordIndex = ((tvelid.vlqgvg(0x8) * step) + (tvelid.vlqgvg(0x1))) %
                           (tvelid.vlqgvg(0x33));
                }
                else if
                    ((step >=
                      (tvelid.vlqgvg(0x11))) && ((step <=
                                                  (tvelid.vlqgvg(0x2B)))))
                {
                    // Each bit is 1 when an odd number of b, c and d have it set; for example, 1,
                    // 1 and 0 give 0.
                    mix = b ^
                                    c ^
                                d;

                    wordIndex = ((tvelid.vlqgvg(0x6) * step) + (tvelid.vlqgvg(0x8))) %
                           (tvelid.vlqgvg(0x33));
                }
                else if
                    ((step >=
                      (tvelid.vlqgvg(0xF))) && ((step <=
                                                 (tvelid.vlqgvg(0x1F2)))))
                {
                    // Where b is 0 and d is 1, the inner OR is 0 and the result is just c's bit.
                    mix = c ^
                                 (b |
                                 ~d);

                    wordIndex = (tvelid.vlqgvg(0x1E) * step) %
                           (tvelid.vlqgvg(0x33));
                }

                // The registers rotate: a takes the old d, d takes c, c takes b, and only b
                // receives the newly mixed value.
                uint saved = d;
                d = c;
                c = b;
                sum = (a + mix + roundConstants[step]) +
                            blockWords[wordIndex];
                // Combines a left shift by this step's amount with a right shift by the
                // complementary count, and masks both counts with the same value.
                sum = (sum << (shiftAmounts[step] &
                                          tvelid.vlqgvg(0x28D))) |
                         (sum >> (tvelid.vlqgvg(0x11) - shiftAmounts[step] &
                                          tvelid.vlqgvg(0x28D)));
                b +=
                    sum;
                a = saved;
            }

            // Adding the working values back into the state chains each block onto the result of
            // the ones before it.
            stateA += a;
            stateC += c;
            stateB += b;
            stateD += d;
        }

        private void LoadBlock(byte[] data,
                            uint blockIndex)
        {
            // Turns the block number into a byte offset into the padded data.
            blockIndex = blockIndex <<
                (tvelid.vlqgvg(0x4));

            uint position = (uint)
                (tvelid.vlqgvg(0x0));

            while ((position <
                    (uint)(tvelid.vlqgvg(0x41B))))
            {
                // The byte at the position itself lands in the low bits unshifted, and the other
                // three bytes are ORed in at their own shifts to form one word.
                blockWords[(int)(position >>
                             (tvelid.vlqgvg(0x5)))] =
                    ((uint)data[(int)blockIndex +
                                ((int)position + tvelid.vlqgvg(0x6))] <<
                     tvelid.vlqgvg(0x7C)) |
                    ((uint)data[(int)blockIndex +
                                ((int)position + tvelid.vlqgvg(0x5))] <<
                     tvelid.vlqgvg(0x33)) |
                    ((uint)data[(int)blockIndex +
                                ((int)position + tvelid.vlqgvg(0x1))] <<
                     tvelid.vlqgvg(0x13)) |
                    data[(int)(blockIndex + position)];

                position += (uint)(tvelid.vlqgvg(0x7));
            }
        }
        private byte[] PadMessage()
        {
            // Multiplication and % share precedence and group left to right, so the length is
            // scaled first and then reduced.
            int shortfall = (int)(tvelid.vlqgvg(0x420) - message.Length *
                               tvelid.vlqgvg(0x13) %
                               tvelid.vlqgvg(0x421));

            // Adding the modulus before taking % again maps a negative shortfall into the
            // non-negative range.
            uint padBits = ((uint)((shortfall +
                                   tvelid.vlqgvg(0x421)) %
                                  tvelid.vlqgvg(0x421)));

            // A zero remainder is raised to a full unit, so the padding is never empty and always
            // has room for the marker byte.
            if (padBits == 0)
            {
                padBits = (uint)(tvelid.vlqgvg(0x421));
            }

            // The final tvelid.vlqgvg(0x13) bytes reserve space for the length field written
            // below.
            uint paddedLength = (uint)(message.Length + (long)(padBits /
                                                  (uint)(tvelid.vlqgvg(0x13))) +
                                 (tvelid.vlqgvg(0x13)));

            ulong bitLength = (ulong)message.Length *
                     (ulong)(tvelid.vlqgvg(0x13));

            byte[] paddedMessage = new byte[(int)paddedLength];
            int index = tvelid.vlqgvg(0x0);

            // Copy the original message
            while ((index <
                    message.Length))
            {
                paddedMessage[index] =
                    message[index];
                index += (tvelid.vlqgvg(0x1));
            }

            // The marker goes into the first byte after the message, which is still zero in the
            // new array. For an empty message that is index 0.
            ref byte marker = ref paddedMessage
                                [message.Length];

            marker = (byte)(marker |
                                     (tvelid.vlqgvg(0x422)));

            // Copy the length of the original message
            for (int offset = (tvelid.vlqgvg(0x13));
                 offset > (tvelid.vlqgvg(0x0));
                 offset -= (tvelid.vlqgvg(0x1)))
            {
                // The offset counts down, so the lowest slice of bitLength is written first, at
                // paddedLength minus tvelid.vlqgvg(0x13), and higher slices follow toward the end.
                paddedMessage[(long)(ulong)
                                    paddedLength - offset] =
                    (byte)((long)(bitLength >>
                                      ((tvelid.vlqgvg(0x13) - offset) *
                                         tvelid.vlqgvg(0x13) &
                                        tvelid.vlqgvg(0x1F2))) &
                               tvelid.vlqgvg(0x2A1));
            }

            return paddedMessage;
        }
    }

    internal class tvelez : tvelgg
    {
        public
        System.Reflection.Assembly rgpqmb
        {
            get;
        }
        public System.DateTime rgpqmc { get; }
        public string rgpqmd { get; }
        public string fsnlmm { get; }
        public string rgpqme { get; }

        public string rgpqmf { get; } = default;
        public string rgpqmg
        {
            get;
        } = default;
        public string rgpqmh { get; }

        public string rgpqmi { get; } = default;

        /// <summary>
        /// Copies every value from source except rgpqmd, which gets a fixed tvelic lookup, while
        /// the source's rgpqmd moves into fsnlmm.
        /// </summary>
        public tvelez(tvelgg source)
        {
            rgpqmb = (source.rgpqmb);
            rgpqmf =
                (source.rgpqmf);
            rgpqme =
                (source.rgpqme);
            rgpqmd =
                (tvelic.vlqgvd(
                     (32444)));
            fsnlmm =
                (source.rgpqmd);
            rgpqmi =
                (source.rgpqmi);
            rgpqmh =
                (source.rgpqmh);
            // If source is a tvelfa, reading rgpqmc here freezes the UTC time at the moment of
            // construction.
            rgpqmc =
                (source.rgpqmc);
            rgpqmg =
                (source.rgpqmg);
        }
    }

    internal class tvelfa : tvelgg
    {
        public System.Reflection.Assembly rgpqmb
        {
            get
            {
                return typeof(
                    tvelfa)
                    .Assembly;
            }
        }

        public System.DateTime rgpqmc
        {
            // Returns a new reading on every access, so two reads can differ.
            get
            {
                return System
                    .DateTime
                    .UtcNow;
            }
        }

        public string rgpqmd
        {
            get;
            set;
        }


        /// <summary>
        /// These defaults apply until a setter replaces them, while rgpqmi has no setter and keeps
        /// its initializer value.
        /// </summary>
        public string rgpqme
        { get; set; } = (
             tvelic.vlqgvd((31069)));

        public string rgpqmf { get; set; } = (
             tvelic.vlqgvd((31088)));

        public string rgpqmg
        { get; set; } = (
             tvelic.vlqgvd((31087)));

        public string rgpqmh { get; set; } = (
             tvelic.vlqgvd((31025)));

        public string rgpqmi { get; } = (
             tvelic.vlqgvd((31034)));

        /// <summary>
        /// Only rgpqmd comes from the caller, and a null argument is stored unchanged.
        /// </summary>
        public tvelfa(
            string value)
        {
            rgpqmd =
                (value);
        }
    }
}
