/*
 * Builds a tree of record aggregates from a sequential record stream and replays it in the same
 * order. Each constructor takes records from yexqja in a fixed sequence. It calls aaph to take the
 * next record and compares nnthjx against yexryu.qobowp values, so optional parts are read only
 * when the stream holds them. Nested aggregates are built with this as parent from the same
 * stream, so they consume records in place. Each yfptvl override sends the stored records and
 * children to visitor.xqnwkc in the order they were read, so a change to one side must be mirrored
 * in the other.
 */
namespace IronXL.Extensions
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Reads a head record and skips the next one, then reads a long fixed series of required and
    /// optional records and child aggregates, and finally skips one closing record.
    /// </summary>
    internal sealed class yexqhw : yexqhu
    {
        private yexpxj headRecord;
        private NPOI.HSSF.Record.Record firstInnerRecord;
        private yexqdv optionalInnerRecord;
        private yexqen innerRecord;
        private yexqgh extraRecord;
        private yexqeb additionalRecord;
        private yexqig firstAggregate;
        private yexqia firstPairedAggregate;
        private yexqia secondPairedAggregate;
        private yexqhz firstTailAggregate;
        private yexqhz secondTailAggregate;
        private yexqes trailingRecord;
        private yexqil closingAggregate;
        /// <summary>
        /// Filled from consecutive key and value records; Dictionary.Add throws ArgumentException
        /// if a key equal to an existing one is read again.
        /// </summary>
        private Dictionary<yexqem, yexqfk> recordPairs = new Dictionary<yexqem, yexqfk>();
        private List<yexqik> childAggregates = new List<yexqik>();
        
        public yexqhw(yexqja recordStream, yexqhu parent) : 
                base(yexryt.qobowp(338124), parent)
        {
            // A direct cast, so an unexpected record type here throws InvalidCastException and
            // aborts the whole parse.
            this.headRecord = ((yexpxj)(recordStream.aaph()));
            // This record is consumed but not stored; yfptvl writes yexqdu.yrnijx in its place.
            recordStream.aaph();
            this.firstInnerRecord = recordStream.aaph();
            if ((recordStream.nnthjx() == yexryu.qobowp(3957)))
            {
                this.optionalInnerRecord = ((yexqdv)(recordStream.aaph()));
            }
            this.innerRecord = ((yexqen)(recordStream.aaph()));
            if ((recordStream.nnthjx() == yexryu.qobowp(4006)))
            {
                this.extraRecord = ((yexqgh)(recordStream.aaph()));
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(3962)))
            {
                this.additionalRecord = ((yexqeb)(recordStream.aaph()));
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(3988)))
            {
                this.firstAggregate = new yexqig(recordStream, this);
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(3980)))
            {
                // Once the peek matches, two yexqia aggregates are read back to back, and the
                // second is built without checking the stream again.
                this.firstPairedAggregate = new yexqia(recordStream, this);
                this.secondPairedAggregate = new yexqia(recordStream, this);
            }
            while ((recordStream.nnthjx() == yexryu.qobowp(3974)))
            {
                // C# evaluates arguments left to right, so the key record is taken from the stream
                // before its value record.
                this.recordPairs.Add(((yexqem)(recordStream.aaph())), ((yexqfk)(recordStream.aaph())));
            }
            // Either of two codes starts a tail aggregate, and at most two are read. The second is
            // read only if the next record matches again after the first has been read in full.
            if (((recordStream.nnthjx() == yexryu.qobowp(3968)) 
                        || (recordStream.nnthjx() == yexryu.qobowp(3979))))
            {
                this.firstTailAggregate = new yexqhz(recordStream, this);
                if (((recordStream.nnthjx() == yexryu.qobowp(3968)) 
                            || (recordStream.nnthjx() == yexryu.qobowp(3979))))
                {
                    this.secondTailAggregate = new yexqhz(recordStream, this);
                }
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(3928)))
            {
                this.trailingRecord = ((yexqes)(recordStream.aaph()));
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(3977)))
            {
                this.closingAggregate = new yexqil(recordStream, this);
            }
            // Any number of yexqik children, including none, are read while the peek keeps
            // matching.
            while ((recordStream.nnthjx() == yexryu.qobowp(4010)))
            {
                this.childAggregates.Add(new yexqik(recordStream, this));
            }
            // The closing record is consumed and not stored; yfptvl writes yexqez.yrnijx in its
            // place.
            recordStream.aaph();
        }
        
        /// <summary>
        /// Replays the parts in the exact order the constructor read them, writing the shared
        /// static records where the constructor skipped records.
        /// </summary>
        public override void yfptvl(yexqhl visitor)
        {
            visitor.xqnwkc(this.headRecord);
            visitor.xqnwkc(yexqdu.yrnijx);
            visitor.xqnwkc(this.firstInnerRecord);
            if ((this.optionalInnerRecord != null))
            {
                visitor.xqnwkc(this.optionalInnerRecord);
            }
            visitor.xqnwkc(this.innerRecord);
            if ((this.extraRecord != null))
            {
                visitor.xqnwkc(this.extraRecord);
            }
            if ((this.additionalRecord != null))
            {
                visitor.xqnwkc(this.additionalRecord);
            }
            if ((this.firstAggregate != null))
            {
                this.firstAggregate.yfptvl(visitor);
            }
            if ((this.firstPairedAggregate != null))
            {
                this.firstPairedAggregate.yfptvl(visitor);
                // Safe only because the constructor always sets both paired aggregates together.
                this.secondPairedAggregate.yfptvl(visitor);
            }
            // Equivalent to a foreach over the dictionary; each pair is written key first, then
            // value, in the dictionary's enumeration order.
            Dictionary<yexqem, yexqfk>.Enumerator pairEnumerator = this.recordPairs.GetEnumerator();
            try
            {
                while (pairEnumerator.MoveNext())
                {
                    KeyValuePair<yexqem, yexqfk> pair = pairEnumerator.Current;
                    visitor.xqnwkc(pair.Key);
                    visitor.xqnwkc(pair.Value);
                }
            }
            finally
            {
                pairEnumerator.Dispose();
            }
            if ((this.firstTailAggregate != null))
            {
                this.firstTailAggregate.yfptvl(visitor);
                if ((this.secondTailAggregate != null))
                {
                    this.secondTailAggregate.yfptvl(visitor);
                }
            }
            if ((this.trailingRecord != null))
            {
                visitor.xqnwkc(this.trailingRecord);
            }
            if ((this.closingAggregate != null))
            {
                this.closingAggregate.yfptvl(visitor);
            }
            foreach (yexqik child in this.childAggregates)
            {
                child.yfptvl(visitor);
            }
            // The base vketnc runs after every stored part and just before the closing shared
            // record.
            vketnc(visitor);
            visitor.xqnwkc(yexqez.yrnijx);
        }
    }
    
    /// <summary>
    /// Reads a head record and then a run of records while the peek matches; no record is skipped
    /// before or after them.
    /// </summary>
    internal sealed class yexqhx : yexqhu
    {
        private yexqep headRecord;
        private List<yexqeo> records = new List<yexqeo>();
        
        public yexqhx(yexqja recordStream, yexqhu parent) : 
                base(yexryt.qobowp(338120), parent)
        {
            this.headRecord = ((yexqep)(recordStream.aaph()));
            while ((recordStream.nnthjx() == yexryu.qobowp(3976)))
            {
                this.records.Add(((yexqeo)(recordStream.aaph())));
            }
        }
        
        public override void yfptvl(yexqhl visitor)
        {
            // Unlike the other overrides, this calls the base vketnb before writing the head
            // instead of vketnc at the end, and writes no shared records.
            this.vketnb(visitor);
            visitor.xqnwkc(this.headRecord);
            foreach (yexqeo record in this.records)
            {
                visitor.xqnwkc(record);
            }
        }
    }
    
    /// <summary>
    /// Reads a head record, skips one, reads one required yexqig child, then skips a closing
    /// record.
    /// </summary>
    internal sealed class yexqhy : yexqhu
    {
        private yexqeu headRecord;
        private yexqig childAggregate;
        
        public yexqhy(yexqja recordStream, yexqhu parent) : 
                base(yexryt.qobowp(338115), parent)
        {
            this.headRecord = ((yexqeu)(recordStream.aaph()));
            recordStream.aaph();
            this.childAggregate = new yexqig(recordStream, this);
            recordStream.aaph();
        }
        
        public override void yfptvl(yexqhl visitor)
        {
            visitor.xqnwkc(this.headRecord);
            visitor.xqnwkc(yexqdu.yrnijx);
            this.childAggregate.yfptvl(visitor);
            vketnc(visitor);
            visitor.xqnwkc(yexqez.yrnijx);
        }
    }
    
    /// <summary>
    /// Reads an optional leading pair of records, a required main record, a required yexqho child,
    /// and then a trailing record.
    /// </summary>
    internal sealed class yexqhz : yexqhu
    {
        private yexqet optionalHeadRecord;
        private yexqeh optionalSecondRecord;
        private yexqew mainRecord;
        private yexqho childAggregate;
        private yexqed trailingRecord;
        
        public yexqhz(yexqja recordStream, yexqhu parent) : 
                base(yexryt.qobowp(338143), parent)
        {
            // The peek code here is also one of the two codes that yexqhw checks before it builds
            // this aggregate, so for that code the pair comes first.
            if ((recordStream.nnthjx() == yexryu.qobowp(3968)))
            {
                this.optionalHeadRecord = ((yexqet)(recordStream.aaph()));
                this.optionalSecondRecord = ((yexqeh)(recordStream.aaph()));
            }
            this.mainRecord = ((yexqew)(recordStream.aaph()));
            this.childAggregate = new yexqho(recordStream, this);
            // The trailing record is not peeked. It is read exactly when the leading pair was
            // read, so a stream with the pair must also carry it.
            if ((this.optionalSecondRecord != null))
            {
                this.trailingRecord = ((yexqed)(recordStream.aaph()));
            }
        }
        
        public yexqew nuvami
        {
            get
            {
                return this.mainRecord;
            }
        }
        
        public override void yfptvl(yexqhl visitor)
        {
            if ((this.optionalHeadRecord != null))
            {
                visitor.xqnwkc(this.optionalHeadRecord);
                visitor.xqnwkc(this.optionalSecondRecord);
                // Sets the inherited ncxnik flag after the leading pair; both this assignment and
                // the one after the trailing record are reached only when the pair exists.
                this.ncxnik = (yexryu.qobowp(0) != 0);
            }
            visitor.xqnwkc(this.mainRecord);
            this.childAggregate.yfptvl(visitor);
            if ((this.trailingRecord != null))
            {
                visitor.xqnwkc(this.trailingRecord);
                this.ncxnik = (yexryu.qobowp(1) != 0);
            }
        }
    }
    
    /// <summary>
    /// Reads a head record and skips one, then reads two required records, an optional yexqie and
    /// an optional yexqik, and finally skips one record. It has no yfptvl override, so visiting it
    /// uses the base implementation.
    /// </summary>
    internal sealed class yexqia : yexqhu
    {
        private yexqex headRecord;
        private yexqfk firstRecord;
        private yexqdi secondRecord;
        private yexqie optionalAggregate;
        private yexqik trailingAggregate;
        
        public yexqia(yexqja recordStream, yexqhu parent) : 
                base(yexryt.qobowp(338135), parent)
        {
            this.headRecord = ((yexqex)(recordStream.aaph()));
            recordStream.aaph();
            this.firstRecord = ((yexqfk)(recordStream.aaph()));
            this.secondRecord = ((yexqdi)(recordStream.aaph()));
            if ((recordStream.nnthjx() == yexryu.qobowp(3985)))
            {
                this.optionalAggregate = new yexqie(recordStream, this);
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(4010)))
            {
                this.trailingAggregate = new yexqik(recordStream, this);
            }
            recordStream.aaph();
        }
    }
    
    internal sealed class yexqib : yexqhu
    {
        private yexqdr headRecord;
        private yexqgs optionalRecord;
        private yexqhr optionalAggregate;
        private yexqhs childAggregate;
        private yexqhx trailingAggregate;
        
        /// <summary>
        /// A non-null record is used as the head, and the stream is then not read for the head or
        /// for the record after it.
        /// </summary>
        public yexqib(yexqja recordStream, yexqhu parent, yexqdr record) : 
                base(yexryt.qobowp(338159), parent)
        {
            if ((record != null))
            {
                this.headRecord = record;
            }
            else
            {
                // With no record supplied, the head and the record after it are both consumed, and
                // only the head is kept.
                this.headRecord = ((yexqdr)(recordStream.aaph()));
                recordStream.aaph();
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(4014)))
            {
                this.optionalRecord = ((yexqgs)(recordStream.aaph()));
            }
            if ((recordStream.nnthjx() == yexryu.qobowp(4015)))
            {
                this.optionalAggregate = new yexqhr(recordStream, this);
            }
            // The yexqhs child is required, so it is read whatever the peeks before it found.
            this.childAggregate = new yexqhs(recordStream, this);
            if ((recordStream.nnthjx() == yexryu.qobowp(3939)))
            {
                this.trailingAggregate = new yexqhx(recordStream, this);
            }
            // The closing record is consumed and not stored; yfptvl writes yexqez.yrnijx instead.
            recordStream.aaph();
        }
        
        public override void yfptvl(yexqhl visitor)
        {
            visitor.xqnwkc(this.headRecord);
            // Written even when the head was supplied and no record was skipped in the
            // constructor.
            visitor.xqnwkc(yexqdu.yrnijx);
            if ((this.optionalRecord != null))
            {
                visitor.xqnwkc(this.optionalRecord);
            }
            if ((this.optionalAggregate != null))
            {
                this.optionalAggregate.yfptvl(visitor);
            }
            this.childAggregate.yfptvl(visitor);
            if ((this.trailingAggregate != null))
            {
                this.trailingAggregate.yfptvl(visitor);
            }
            vketnc(visitor);
            visitor.xqnwkc(yexqez.yrnijx);
        }
        
        /// <summary>
        /// Returns the head, whether it was passed to the constructor or read from the stream.
        /// </summary>
        public yexqdr jhvlsp
        {
            get
            {
                return this.headRecord;
            }
        }
    }
    
    /// <summary>
    /// Reads two required records, a map of key records to optional value records, and a required
    /// trailing record; it has no yfptvl override.
    /// </summary>
    internal sealed class yexqic : yexqhu
    {
        private yexqff headRecord;
        private yexqeh secondRecord;
        private yexqed trailingRecord;
        private Dictionary<yexpyy, yexqfb> recordMap = new Dictionary<yexpyy, yexqfb>();
        
        public yexqic(yexqja recordStream, yexqhu parent) : 
                base(yexryt.qobowp(338148), parent)
        {
            this.headRecord = ((yexqff)(recordStream.aaph()));
            this.secondRecord = ((yexqeh)(recordStream.aaph()));
            // Each key may be followed by a value record. When it is not, the key is stored with
            // null, so code that reads recordMap must allow null values. A repeated key makes Add
            // throw.
            while ((recordStream.nnthjx() == yexryu.qobowp(46)))
            {
                yexpyy key = ((yexpyy)(recordStream.aaph()));
                yexqfb value;
                if ((recordStream.nnthjx() == yexryu.qobowp(3983)))
                {
                    value = ((yexqfb)(recordStream.aaph()));
                }
                else
                {
                    value = null;
                }
                this.recordMap.Add(key, value);
            }
            // Read without a peek, so the record after the last key or value must be of type
            // yexqed, or the cast throws.
            this.trailingRecord = ((yexqed)(recordStream.aaph()));
        }
    }
}
