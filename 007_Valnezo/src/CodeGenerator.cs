/*
 * Builds the binary payload for a product code. GenerateCode fills a 2048-byte buffer with a
 * header, a component block, length-prefixed text and XOR checksums, then trims it to the written
 * length. The header byte holds flags and a random rotation count. Every later byte is passed
 * through Global.ROL with that count, and then the whole payload, header included, is XORed with
 * the terminal's key file when one is set. CodeGeneration chooses between two layouts, and the
 * short overload always uses Default. CopyToCode writes integers in the machine's byte order, and
 * the header records that order so a reader can decode either form.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Valnezo {
    public static class CodeGenerator {
        /// <summary>
        /// Default has fixed offsets for five component amounts and three checksums. Extended has a
        /// variable component list, order and customer fields, and a single checksum over the whole
        /// payload.
        /// </summary>
        public enum CodeGeneration {
            Default = 0,
            Extended = 1
        }

        static byte[] Code;

        /// <summary>
        /// Gibt neuen Strichcode für den angegebenen Produktstamm und das ausgewählte Gewicht zurück
        /// </summary>
        /// <param name="produkt">Produktstamm</param>
        /// <param name="menge">Produktmenge in kg</param>
        /// <param name="portion">Portionsgewicht in kg</param>
        /// <param name="number">Running ID für diese Kombination aus Produktstamm und Menge</param>
        /// <param name="date">Ausgabedatum</param>
        /// <returns></returns>
        public static byte[] GenerateCode(LocalDatabase.Tables.Produkt produkt, decimal menge, decimal portion, UInt16 number, DateTime date) {
            // The Default layout never reads orderNumber, customerNumber or atOnce, so the values
            // passed here do not affect the result.
            return GenerateCode(CodeGeneration.Default, produkt, menge, portion, number, date, "", "", false);
        }

        /// <summary>
        /// Gibt neuen Strichcode für den angegebenen Produktstamm und das ausgewählte Gewicht zurück
        /// </summary>
        /// <param name="Type">CodeType</param>
        /// <param name="produkt">Produktstamm</param>
        /// <param name="menge">Produktmenge in kg</param>
        /// <param name="portion">Portionsgewicht in kg</param>
        /// <param name="number">Running ID für diese Kombination aus Produktstamm und Menge</param>
        /// <param name="date">Ausgabedatum</param>
        /// <param name="orderNumber">OrderNumber (only used in extended codes)</param>
        /// <param name="customerNumber">CustomerNumber (only used in extended codes)</param>
        /// <returns></returns>
        public static byte[] GenerateCode(CodeGeneration Type, LocalDatabase.Tables.Produkt produkt, decimal menge, decimal portion, UInt16 number, DateTime date, string orderNumber, string customerNumber, bool atOnce) {
            // Each call draws a new rotation count, so the same inputs give different bytes from
            // call to call. The rotation count is stored in byte 0 so a reader can undo it.
            var random = new Random();

            // Offsets below index straight into this buffer, and a payload longer than 2048 bytes
            // throws IndexOutOfRangeException rather than growing it. Unwritten bytes stay zero,
            // which the OR operations on code[0] rely on.
            byte[] code = new byte[2048];

            // set current options
            bool unixtime = true;

            // randomize order
            byte rolNumber = (byte)random.Next(0, 7);
            // Random.Next excludes its upper bound, so the count is 0 to 6. It fits the low three
            // bits and leaves the flag bits 7, 6 and 5 free.
            code[0] |= rolNumber;

            // set first bit (unixtimestamp/date used)
            code[0] |= (unixtime ? (byte)0x80 : (byte)0x00);

            // set second bit (byteorder)
            code[0] |= (!BitConverter.IsLittleEndian ? (byte)0x40 : (byte)0x00);

            // set third bit (extended)
            code[0] |= (Type == CodeGeneration.Extended ? (byte)0x20 : (byte)0x00);

            // write location id
            CopyToCode<UInt16>((UInt16)Configuration.Terminal.standortnummer, 1, ref code);

            // set generation time
            if (unixtime) {
                // Seconds since the Unix epoch, truncated to UInt32, go in bytes 3 to 6. Subtract
                // ignores the date's Kind, so a local time is encoded by its wall-clock value.
                CopyToCode<UInt32>((UInt32)date.Subtract(new DateTime(1970, 1, 1)).TotalSeconds, 3, ref code);
            } else {
                // In this alternative form the same four bytes hold the year at 3-4, the month at
                // 5 and the day at 6.
                CopyToCode<UInt16>((UInt16)date.Year, 3, ref code);
                code[5] = (byte)date.Month;
                code[6] = (byte)date.Day;
            }

            // write number
            CopyToCode<UInt16>(number, 7, ref code);

            // write portions
            code[9] = (byte)Math.Round(menge / portion);

            byte[] bytes;
            // Bytes 0 to 9 are the fixed header. Byte 9 is menge/portion rounded by Math.Round's
            // default to-even rule: 1.5/0.25 gives 6, and 2.5/1 gives 2. A zero portion throws
            // DivideByZeroException, and a count above 255 throws OverflowException.
            UInt16 counter = 10;

            // Strings are converted from UTF-16 to ISO-8859-2 so each character takes one byte.
            // Characters that code page lacks are replaced by the encoding's fallback instead of
            // failing.
            Encoding targetEncoding = Encoding.GetEncoding("ISO-8859-2");
            Encoding sourceEncoding = Encoding.Unicode;
            // Index of the product name's length byte. In Default it separates the component
            // checksum from the text checksum.
            int checksumText;

            // In this branch counter is used post-increment, so after each write it points to the
            // next free byte.
            if (Type == CodeGeneration.Extended) {

                // write component count
                code[10] = produkt.ComponentCount;
                // Component 1 is written even when ComponentCount is 0. Components 2 to 10 follow
                // only while ComponentCount exceeds their number minus one, so larger counts still
                // stop at ten.
                counter += 1;

                // component 1
                CopyToCode<UInt16>((UInt16)(produkt.Component1 * portion), counter, ref code);
                counter += 2;
                code[counter++] = produkt.Component1Order;
                {
                    // Each record is a UInt16 amount (Component times portion, truncated; a result
                    // above 65535 throws OverflowException), then the order byte, then a length
                    // byte that counts the name plus its terminating zero, then the name bytes and
                    // the zero. For example, "Kies" gives 5,'K','i','e','s',0.
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component1Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 2
                if (produkt.ComponentCount > 1) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component2 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component2Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component2Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 3
                if (produkt.ComponentCount > 2) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component3 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component3Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component3Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 4
                if (produkt.ComponentCount > 3) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component4 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component4Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component4Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 5
                if (produkt.ComponentCount > 4) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component5 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component5Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component5Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 6
                if (produkt.ComponentCount > 5) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component6 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component6Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component6Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 7
                if (produkt.ComponentCount > 6) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component7 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component7Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component7Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 8
                if (produkt.ComponentCount > 7) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component8 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component8Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component8Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 9
                if (produkt.ComponentCount > 8) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component9 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component9Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component9Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // component 10
                if (produkt.ComponentCount > 9) {
                    CopyToCode<UInt16>((UInt16)(produkt.Component10 * portion), counter, ref code);
                    counter += 2;
                    code[counter++] = produkt.Component10Order;
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component10Name));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // add mixtime
                CopyToCode<UInt16>((UInt16)produkt.Mixtime, counter, ref code);
                // Mixtime follows the last component record as a UInt16, so its offset depends on
                // how many records and name bytes came before it.
                counter += 2;
            } else {
                // add components, mixtime and total
                CopyToCode<UInt16>((UInt16)(produkt.Component1 * portion), 10, ref code);
                // Fixed offsets: component amounts 1 to 5 sit at 10, 12, 14, 16 and 18, mixtime at
                // 20, and their total at 22. The total adds the already-truncated UInt16 amounts,
                // so 300+250+0+0+0 gives 550.
                CopyToCode<UInt16>((UInt16)(produkt.Component2 * portion), 12, ref code);
                CopyToCode<UInt16>((UInt16)(produkt.Component3 * portion), 14, ref code);
                CopyToCode<UInt16>((UInt16)(produkt.Component4 * portion), 16, ref code);
                CopyToCode<UInt16>((UInt16)(produkt.Component5 * portion), 18, ref code);
                CopyToCode<UInt16>((UInt16)(produkt.Mixtime), 20, ref code);

                CopyToCode<UInt16>((UInt16)((UInt16)(produkt.Component1 * portion) + (UInt16)(produkt.Component2 * portion) + (UInt16)(produkt.Component3 * portion) + (UInt16)(produkt.Component4 * portion) + (UInt16)(produkt.Component5 * portion)), 22, ref code);

                // From here counter points at the last written byte, which is the total's high
                // byte at 23, because the text section writes with pre-increment.
                counter = 23;
            }

            // Trailer: a flag byte whose bit 0 is atOnce, tag 0x01 with menge in hundredths as
            // UInt16 (12.5 kg gives 1250, and anything above 655.35 kg throws OverflowException),
            // tag 0x02, then the customer number and the order number as length-prefixed,
            // zero-terminated strings.
            if (Type == CodeGeneration.Extended) {
                byte checkByte = 0x00;
                checkByte |= (byte)(atOnce ? 0x01 : 0x00);
                code[counter++] = checkByte;
                code[counter++] = 0x01;
                CopyToCode<UInt16>((UInt16)((decimal)menge * 100), counter, ref code);
                counter += 2;
                code[counter++] = 0x02;

                {
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(customerNumber));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                {
                    bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(orderNumber));
                    code[counter++] = (byte)(bytes.Length + 1);
                    for (int x = 0; x < bytes.Length; x++) {
                        code[counter++] = bytes[x];
                    }

                    code[counter++] = 0;
                }

                // Steps back to the last written byte so both layouts reach the text section in
                // the same pre-increment convention.
                counter--;
            }

            // In Default this is 24, since counter stood at 23.
            checksumText = counter + 1;

            // write text
            bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Name));
            // The product name is written in both layouts, using the same length byte, name bytes
            // and terminating zero form.
            code[++counter] = (byte)(bytes.Length + 1);
            for (int x = 0; x < bytes.Length; x++) {
                code[++counter] = bytes[x];
            }

            code[++counter] = 0;

            // write additional text
            if (Type != CodeGeneration.Extended) {
                // Default only: the names of components 1, 2, 4 and 5 follow in that order.
                // Extended already carries names inside each component record.
                bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component1Name));
                code[++counter] = (byte)(bytes.Length + 1);
                for (int x = 0; x < bytes.Length; x++) {
                    code[++counter] = bytes[x];
                }

                code[++counter] = 0;

                bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component2Name));
                code[++counter] = (byte)(bytes.Length + 1);
                for (int x = 0; x < bytes.Length; x++) {
                    code[++counter] = bytes[x];
                }

                code[++counter] = 0;

                bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component4Name));
                code[++counter] = (byte)(bytes.Length + 1);
                for (int x = 0; x < bytes.Length; x++) {
                    code[++counter] = bytes[x];
                }

                code[++counter] = 0;

                bytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(produkt.Component5Name));
                code[++counter] = (byte)(bytes.Length + 1);
                for (int x = 0; x < bytes.Length; x++) {
                    code[++counter] = bytes[x];
                }

                code[++counter] = 0;
            }

            // generate 3 XOR checksums (header, components, text)
            if (Type != CodeGeneration.Extended) {
                // The first checksum XORs header bytes 0 to 9.
                byte checksum = 0;
                for (int i = 0; i < 10; i++) {
                    checksum ^= code[i];
                }

                code[++counter] = checksum;

                checksum = 0;
                // The second covers the fixed component block, from index 10 up to the name's
                // length byte (10 to 23).
                for (int i = 10; i < checksumText; i++) {
                    checksum ^= code[i];
                }

                code[++counter] = checksum;

                checksum = 0;
                // The third runs from the first name byte to the last text byte. The bound stops
                // before the final terminator, which is zero and would not change the XOR, and
                // before the first checksum.
                for (int i = checksumText + 1; i < counter - 2; i++) {
                    checksum ^= code[i];
                }

                code[++counter] = checksum;
            } else {
                byte checksum = 0;
                // A single checksum covers every written byte. The loop stops before the name's
                // terminating zero, which leaves the XOR unchanged.
                for (int i = 0; i < counter; i++) {
                    checksum ^= code[i];
                }

                code[++counter] = checksum;
            }

            // resize/copy array
            byte[] returnCode = new byte[counter + 1];
            // counter indexes the last checksum, so counter + 1 bytes are kept.
            Array.Copy(code, 0, returnCode, 0, counter + 1);


            // ROL
            for (int i = 1; i < returnCode.Length; i++) {
                // Byte 0 is skipped so the rotation count stays readable in its low three bits,
                // and every other byte goes through Global.ROL with that count.
                returnCode[i] = Global.ROL(returnCode[i], rolNumber);
            }


            // XOR with keyfile
            if (Configuration.Terminal.keyFile != null && Configuration.Terminal.keyFile.Length > 0) {
                // The key is applied after rotation and to byte 0 too, so a reader must remove it
                // before reading the rotation count. The key repeats: with a 16-byte key, byte 20
                // uses key byte 4.
                var keyFileBytes = Configuration.Terminal.keyFile;

                for (int i = 0; i < returnCode.Length; i++) {
                    returnCode[i] = (byte)(returnCode[i] ^ keyFileBytes[i % keyFileBytes.Length]);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Writes the BitConverter bytes of value in machine byte order starting at offset: two
        /// bytes here, four in the UInt32 overload, with the overload picked by the value's type.
        /// The array is changed in place, and an offset too near its end throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static void CopyToCode<Uint16>(UInt16 value, int offset, ref byte[] code) {
            byte[] bytes = BitConverter.GetBytes(value);
            for (int i = 0; i < bytes.Length; i++) {
                code[offset + i] = bytes[i];
            }
        }

        public static void CopyToCode<Uint32>(UInt32 value, int offset, ref byte[] code) {
            byte[] bytes = BitConverter.GetBytes(value);
            for (int i = 0; i < bytes.Length; i++) {
                code[offset + i] = bytes[i];
            }
        }
    }
}
