/*
 * Holds a set of serializer components. Seven numbered parts, a name serializer and settings are
 * required by the constructor. Eight optional serializers start null and are attached through
 * their setters. Every property has a public setter, so any component can be swapped after
 * construction, and the class adds no logic over its base.
 */
#nullable enable
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal sealed class SerializerSet : SerializerBase
    {
        /// <summary>
        /// Arguments are positional and the name serializer sits between part5 and part6, so
        /// callers must keep that order.
        /// </summary>
        public SerializerSet(SerializerPart1 part1, SerializerPart2 part2, SerializerPart3 part3, SerializerPart4 part4, SerializerPart5 part5, NameSerializer name, SerializerPart6 part6, SerializerPart7 part7, SerializerSettings settings)
        {
            this.Part1 = part1;
            this.Part2 = part2;
            this.Part3 = part3;
            this.Part4 = part4;
            this.Part5 = part5;
            this.Name = name;
            this.Part6 = part6;
            this.Part7 = part7;
            // Assignments go through the property setters, which only store the value, so their
            // order has no effect.
            this.Settings = settings;
        }
        public SerializerPart1 Part1 { get { return this.part1; } set { this.part1 = value; } }
        public SerializerPart2 Part2 { get { return this.part2; } set { this.part2 = value; } }
        public SerializerPart3 Part3 { get { return this.part3; } set { this.part3 = value; } }
        public SerializerPart4 Part4 { get { return this.part4; } set { this.part4 = value; } }
        public SerializerPart5 Part5 { get { return this.part5; } set { this.part5 = value; } }
        public NameSerializer Name { get { return this.name; } set { this.name = value; } }
        public SerializerPart6 Part6 { get { return this.part6; } set { this.part6 = value; } }
        public SerializerPart7 Part7 { get { return this.part7; } set { this.part7 = value; } }

        /// <summary>
        /// Null until assigned; code reading any OptionalN property must check for null first.
        /// </summary>
        public OptionalSerializer1? Optional1
        {
            get => this.optional1;
            set => this.optional1 = value;
        }

        public OptionalSerializer2? Optional2
        {
            get => this.optional2;
            set => this.optional2 = value;
        }

        public OptionalSerializer3? Optional3
        {
            get => this.optional3;
            set => this.optional3 = value;
        }

        public OptionalSerializer4? Optional4
        {
            get => this.optional4;
            set => this.optional4 = value;
        }

        public OptionalSerializer5? Optional5
        {
            get => this.optional5;
            set => this.optional5 = value;
        }

        public OptionalSerializer6? Optional6
        {
            get => this.optional6;
            set => this.optional6 = value;
        }

        public OptionalSerializer7? Optional7
        {
            get => this.optional7;
            set => this.optional7 = value;
        }

        public OptionalSerializer8? Optional8
        {
            get => this.optional8;
            set => this.optional8 = value;
        }
        /// <summary>
        /// Settings is set like the parts, and the nullable annotations on these parameters only
        /// produce warnings, so a null argument still reaches its field at runtime.
        /// </summary>
        public SerializerSettings Settings { get { return this.settings; } set { this.settings = value; } }
        #region Backing Fields
        /// <summary>
        /// The required backing fields are filled only by the constructor or the public setters.
        /// </summary>
        private SerializerPart1 part1;
        private SerializerPart2 part2;
        private SerializerPart3 part3;
        private SerializerPart4 part4;
        private SerializerPart5 part5;
        private NameSerializer name;
        private SerializerPart6 part6;
        private SerializerPart7 part7;
        /// <summary>
        /// The optional fields hold their default null from the moment the object is created.
        /// </summary>
        private OptionalSerializer1? optional1;
        private OptionalSerializer2? optional2;
        private OptionalSerializer3? optional3;
        private OptionalSerializer4? optional4;
        private OptionalSerializer5? optional5;
        private OptionalSerializer6? optional6;
        private OptionalSerializer7? optional7;
        private OptionalSerializer8? optional8;
        private SerializerSettings settings;
        #endregion
    }
}
