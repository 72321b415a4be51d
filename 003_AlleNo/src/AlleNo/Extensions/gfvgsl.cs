using System;
using System.IO;

namespace AlleNo.Extensions
{
    internal sealed class gfvgsl : gfvgsi
    {
        private DateTime secondStamp = DateTime.FromFileTimeUtc(gfviii.cnjjhw(1));
        private DateTime firstStamp = DateTime.FromFileTimeUtc(gfviii.cnjjhw(1));
        private DateTime thirdStamp = DateTime.FromFileTimeUtc(gfviii.cnjjhw(1));

        public short odfyuf => (short) gfviii.cnjjhw(27);

        public void ypqycw(byte[] data, int offset, int count)
        {
            using (var memoryStream = new MemoryStream(data, offset, count, gfviii.cnjjhw(1) != 0))
            using (var streamReader = new gfvgtf(memoryStream))
            {
                streamReader.rbscwj();
                while (streamReader.Position < streamReader.Length)
                {
                    var recordId = streamReader.rbscwi();
                    var recordLength = streamReader.rbscwi();
                    if (recordId != gfviii.cnjjhw(0))
                    {
                        streamReader.Seek(recordLength, (SeekOrigin) gfviii.cnjjhw(0));
                        continue;
                    }

                    if (recordLength < gfviii.cnjjhw(70))
                        return;

                    var firstTime = streamReader.rbscwk();
                    firstStamp = DateTime.FromFileTimeUtc(firstTime);
                    var secondTime = streamReader.rbscwk();
                    secondStamp = DateTime.FromFileTimeUtc(secondTime);
                    var thirdTime = streamReader.rbscwk();
                    thirdStamp = DateTime.FromFileTimeUtc(thirdTime);
                    return;
                }
            }
        }

        public byte[] ypqycx()
        {
            using (var memoryStream = new MemoryStream())
            using (var streamWriter = new gfvgtf(memoryStream))
            {
                streamWriter.yfqlvh = gfviii.cnjjhw(1) != 0;
                streamWriter.rbscwn(gfviii.cnjjhw(1));
                streamWriter.rbscwl(gfviii.cnjjhw(0));
                streamWriter.rbscwl(gfviii.cnjjhw(70));
                streamWriter.rbscwp(firstStamp.ToFileTimeUtc());
                streamWriter.rbscwp(secondStamp.ToFileTimeUtc());
                streamWriter.rbscwp(thirdStamp.ToFileTimeUtc());
                return memoryStream.ToArray();
            }
        }

        public static bool aihigi(DateTime fhd)
        {
            var flag = gfviii.cnjjhw(0) != 0;
            try
            {
                fhd.ToFileTimeUtc();
            }
            catch
            {
                flag = gfviii.cnjjhw(1) != 0;
            }

            return flag;
        }

        public DateTime odfyuc
        {
            get => firstStamp;
            set => firstStamp = aihigi(value) ? value : throw new ArgumentOutOfRangeException(gfviil.cnjjig("ek<69b4?e@8220<k6471>l6454rl9=5<?=", 57664));
        }

        public DateTime odfyud
        {
            get => thirdStamp;
            set => thirdStamp = aihigi(value) ? value : throw new ArgumentOutOfRangeException(gfviil.cnjjig("hmeja476b14k452<2=ma:1nc32eno>aj9?1o717foi7mi", 59560));
        }

        public DateTime odfyue
        {
            get => secondStamp;
            set => secondStamp = aihigi(value) ? value : throw new ArgumentOutOfRangeException(gfviil.cnjjig("b4771>03::061ok0h17964c08<bc47<227b8bh?3", 61235));
        }
    }
}
