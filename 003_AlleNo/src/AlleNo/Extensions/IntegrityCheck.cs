/*
 * Hashes chosen sections of the loaded module's PE image and compares the result with a word
 * stored inside one of them, calling the tampering handler when they differ. It finds the section
 * table through the standard PE header offsets. It picks sections by the product of the two words
 * in each section name, and chains every word through a four-word rolling state.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal sealed class IntegrityCheck
    {
        internal static unsafe void Verify()
        {
            Module module = typeof(IntegrityCheck).Module;
            IntPtr instance = Marshal.GetHINSTANCE(module);
            // GetHINSTANCE gives -1 when the module has no base address, and the check is then
            // skipped.
            if (instance == new IntPtr(-1))
            {
                return;
            }
            byte* baseAddress = (byte*)instance.ToPointer();

            string name = module.FullyQualifiedName;
            // A name that starts with '<' is treated as a flat file layout, so the raw-data offset
            // is used instead of the virtual address.
            bool isFlatLayout = name.Length > 0 && name[0] == '<';

            // Offset 60 holds e_lfanew. In the NT headers, offset 6 is the section count, offset
            // 20 is the optional header size, and the section table follows at 24 plus that size.
            byte* ntHeaders = baseAddress + *(uint*)(baseAddress + 60);
            ushort sectionCount = *(ushort*)(ntHeaders + 6);
            ushort optionalHeaderSize = *(ushort*)(ntHeaders + 20);
            uint* section = (uint*)(ntHeaders + 24 + optionalHeaderSize);

            uint h0 = 1288670468u;
            uint h1 = 1673976529u;
            uint h2 = 51389361u;
            uint h3 = 292356317u;
            uint storedHash = 0u;

            for (int index = 0; index < sectionCount; index++)
            {
                uint tag = *section++ * *section++;
                if (tag == 2381882584u || tag == 1118119882u)
                {
                    // section now points at VirtualSize; section[1] is VirtualAddress and
                    // section[3] is PointerToRawData.
                    uint wordCount = *section >> 2;
                    uint* data = (uint*)(baseAddress + (isFlatLayout ? section[3] : section[1]));
                    if (tag == 2381882584u)
                    {
                        data += 2;
                        wordCount -= 2u;
                        // For the first tag, a size of 400 bytes gives 100 words: words 2 through
                        // 40 are hashed, the last 59 are read afterwards, and storedHash ends as
                        // word 99.
                        wordCount -= 59u;
                    }

                    for (uint r = 0u; r < wordCount; r++)
                    {
                        uint word = *data++;
                        uint next = (h0 ^ word) + (h1 + h2) + h3;
                        h0 = h1;
                        h1 = h2;
                        h2 = h3;
                        h3 = next;
                    }

                    if (tag == 2381882584u)
                    {
                        for (uint t = 0u; t < 59u; t++)
                        {
                            storedHash = *data++;
                        }
                    }
                }
                // Skips the eight words left in the 40-byte section header.
                section += 8;
            }

            if (storedHash != h3)
            {
                IronXL.CutomTamperingDetectionB.OnTamperingDetected();
            }
        }
    }
}
