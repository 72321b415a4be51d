/*
 * Reads bytes from a buffer that derived classes supply and refill. tsbsbo installs the array and
 * resets the read state, and the abstract wgexdq is called for more data when the buffered count
 * runs out. Each reader moves position forward and available down together, so the two fields stay
 * in step. tsbsbs does not touch the buffer: it loops over a code held on an fkgjyu state object
 * until its classification lets it return.
 */
namespace AlleNo.Extensions
{
    internal abstract class fkgjzt
    {
        private byte[] buffer;
        private int available;
        /// <summary>
        /// position indexes the next byte to read in buffer, and available counts the bytes left
        /// from there.
        /// </summary>
        private int position;
        /// <summary>
        /// Must run before any read, because buffer is otherwise null. count may be smaller than
        /// data.Length.
        /// </summary>
        protected void tsbsbo(byte[] data, int count)
        {
            buffer = data;
            available = count;
            position = fkgozg.fmodpn(1);
        }
        public virtual void tsbsbr(int count)
        {
            if (count > fkgozg.fmodpn(1))
            {
                // When the skip is longer than what is buffered, the buffered bytes are taken off
                // count and wgexdq is called to load more. Its result is not checked, so the loop
                // ends only once available covers the remainder.
                while (count > this.available)
                {
                    int num = count - this.available;
                    count = num;
                    this.wgexdq();
                }
                this.position += count;
                this.available -= count;
            }
        }
        public virtual bool tsbsbs(fkgjyu state, int value)
        {
            object[] array = new object[fkgozg.fmodpn(5)];
            array[fkgozg.fmodpn(1)] = state.gkbgff;
            array[fkgozg.fmodpn(0)] = value;
            state.hixjou((fkgjyw)fkgozg.fmodpn(370), array);
            for (;;)
            {
                int num;
                int code = state.gkbgff;
                // The code is checked against a lower threshold, a fixed range, and offsets
                // relative to value (value plus or minus a step, masked by fkgozg.fmodpn(20)).
                // Each test picks an outcome, and every other code picks a third one.
                if (code < fkgozg.fmodpn(878))
                {
                    num = fkgozg.fmodpn(5);
                }
                else if (code < fkgozg.fmodpn(882) || code > fkgozg.fmodpn(1102))
                {
                    num = fkgozg.fmodpn(6);
                }
                else if (code == fkgozg.fmodpn(882) + (value + fkgozg.fmodpn(0) & fkgozg.fmodpn(20))
                    || code == fkgozg.fmodpn(882) + (value + fkgozg.fmodpn(5) & fkgozg.fmodpn(20)))
                {
                    num = fkgozg.fmodpn(6);
                }
                else if (code == fkgozg.fmodpn(882) + (value - fkgozg.fmodpn(0) & fkgozg.fmodpn(20))
                    || code == fkgozg.fmodpn(882) + (value - fkgozg.fmodpn(5) & fkgozg.fmodpn(20)))
                {
                    num = fkgozg.fmodpn(5);
                }
                else
                {
                    num = fkgozg.fmodpn(0);
                }
                object[] array2 = new object[fkgozg.fmodpn(5)];
                array2[fkgozg.fmodpn(1)] = state.gkbgff;
                array2[fkgozg.fmodpn(0)] = num;
                // On each pass the code and the chosen outcome go to state.hixjox before the
                // method acts on them.
                state.hixjox(fkgozg.fmodpn(7), (fkgjyw)fkgozg.fmodpn(2458), array2);
                switch (num - fkgozg.fmodpn(0))
                {
                    case 0:
                        state.gkbgff = fkgozg.fmodpn(1);
                        return fkgozg.fmodpn(0) != 0;
                    case 1:
                        // For this outcome the loop goes on only while state.gkbgfl.qlvidm() is
                        // true, and gkbgff is read again on the next pass.
                        if (!state.gkbgfl.qlvidm())
                        {
                            return fkgozg.fmodpn(1) != 0;
                        }
                        break;
                    case 2:
                        return fkgozg.fmodpn(0) != 0;
                }
            }
        }
        public virtual void tsbsbt()
        {

        }
        public virtual bool tsbsbu(out int value)
        {
            // The first byte is shifted left and the second is added to it. If the second byte
            // cannot be read, the method returns with only the first byte in value.
            if (!this.tsbsbx())
            {
                value = fkgozg.fmodpn(1);
                return fkgozg.fmodpn(1) != 0;
            }
            this.available -= fkgozg.fmodpn(0);
            int index = this.position;
            this.position = index + fkgozg.fmodpn(0);
            value = this.buffer[index] << fkgozg.fmodpn(9);
            if (!this.tsbsbx())
            {
                return fkgozg.fmodpn(1) != 0;
            }
            this.available -= fkgozg.fmodpn(0);
            index = this.position;
            this.position = index + fkgozg.fmodpn(0);
            value += this.buffer[index];
            return fkgozg.fmodpn(0) != 0;
        }
        public virtual bool tsbsbv(out int value)
        {
            // Refills through wgexdq only when nothing is buffered. On failure, value is set to a
            // fixed fallback.
            if (this.available == 0 && !this.wgexdq())
            {
                value = fkgozg.fmodpn(1);
                return fkgozg.fmodpn(1) != 0;
            }
            this.available -= fkgozg.fmodpn(0);
            int index = this.position;
            this.position = index + fkgozg.fmodpn(0);
            value = this.buffer[index];
            return fkgozg.fmodpn(0) != 0;
        }
        public virtual int tsbsbw(byte[] destination, int count)
        {
            // Copies only bytes already buffered, never calling wgexdq, and returns that clamped
            // count. Writing starts at destination index fkgozg.fmodpn(1).
            int num = count;
            if (num > this.available)
            {
                num = this.available;
            }
            int num2 = fkgozg.fmodpn(1);
            while (num2 < num)
            {
                destination[num2] = this.buffer[this.position];
                this.available -= fkgozg.fmodpn(0);
                this.position += fkgozg.fmodpn(0);
                num2 += fkgozg.fmodpn(0);
            }
            return num;
        }
        public virtual bool tsbsbx()
        {
            // Reports whether a byte can be read, refilling through wgexdq only when none remain.
            if (this.available != 0 || this.wgexdq())
            {
                return fkgozg.fmodpn(0) != 0;
            }
            return fkgozg.fmodpn(1) != 0;
        }

        protected fkgjzt()
        {
        }

        public abstract void xsrhel();

        public abstract bool wgexdq();
    }
}
