/*
 * Plain data holders with no behavior beyond get and set. SerializationModel carries six optional
 * strings, two doubles, a double array and one nested LookupTableData. That nested object in turn
 * carries three optional strings, a double, four integers, an array of LookupEntry and a byte map
 * keyed by int. Any checks on these values must happen wherever they are filled or read. The
 * arrays, the map and the nested object all start non-null, so a fresh model can be walked without
 * null checks.
 */
#nullable enable
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class SerializationModel
    {
        /// <summary>
        /// Each model gets its own LookupTableData instance, so two models share one only if a
        /// caller assigns the same object to both.
        /// </summary>
        public SerializationModel()
            => this.LookupData = new LookupTableData();
        public string? Text1
        {
            get { return this.text1; }
            set { this.text1 = value; }
        }
        public string? Text2
        {
            get { return this.text2; }
            set { this.text2 = value; }
        }
        public string? Text3
        {
            get { return this.text3; }
            set { this.text3 = value; }
        }
        public string? Text4
        {
            get { return this.text4; }
            set { this.text4 = value; }
        }
        public string? Text5
        {
            get { return this.text5; }
            set { this.text5 = value; }
        }
        public string? Text6
        {
            get { return this.text6; }
            set { this.text6 = value; }
        }
        public double Number1
        {
            get { return this.number1; }
            set { this.number1 = value; }
        }
        public double Number2
        {
            get { return this.number2; }
            set { this.number2 = value; }
        }
        /// <summary>
        /// The setter stores whatever array it is given; the nullable annotation only warns and
        /// does not block a null at runtime.
        /// </summary>
        public double[] Values
        {
            get => this.values;
            set => this.values = value;
        }

        public LookupTableData LookupData
        {
            get => this.lookupData;
            set => this.lookupData = value;
        }
        #region Backing Fields
        private string? text1;
        private string? text2;
        private string? text3;
        private string? text4;
        private string? text5;
        private string? text6;
        private double number1;
        private double number2;
        /// <summary>
        /// Starts as the shared empty array, so Values.Length is 0 on a new model.
        /// </summary>
        private double[] values = Array.Empty<double>();
        private LookupTableData lookupData;
        #endregion
    }

    internal sealed class LookupTableData
    {
        public string? Text1
        {
            get { return this.text1; }
            set { this.text1 = value; }
        }
        public string? Text2
        {
            get { return this.text2; }
            set { this.text2 = value; }
        }
        public string? Text3
        {
            get { return this.text3; }
            set { this.text3 = value; }
        }
        public double Number
        {
            get { return this.number; }
            set { this.number = value; }
        }
        public int Integer1
        {
            get { return this.integer1; }
            set { this.integer1 = value; }
        }
        public int Integer2
        {
            get { return this.integer2; }
            set { this.integer2 = value; }
        }
        public int Integer3
        {
            get { return this.integer3; }
            set { this.integer3 = value; }
        }
        public int Integer4
        {
            get { return this.integer4; }
            set { this.integer4 = value; }
        }

        public LookupEntry[] Entries
        {
            get => this.entries;
            set => this.entries = value;
        }

        public Dictionary<int, byte> Map
        {
            get => this.map;
            set => this.map = value;
        }

        #region Backing Fields
        private string? text1;
        private string? text2;
        private string? text3;
        private double number;
        private int integer1;
        private int integer2;
        private int integer3;
        private int integer4;
        /// <summary>
        /// Empty by default, so Entries.Length is 0 until an array is assigned.
        /// </summary>
        private LookupEntry[] entries = Array.Empty<LookupEntry>();
        /// <summary>
        /// Each instance gets a new dictionary; LookupEntry keys are ushort and widen implicitly to
        /// int if stored here.
        /// </summary>
        private Dictionary<int, byte> map = new Dictionary<int, byte>();
        #endregion
    }
}
