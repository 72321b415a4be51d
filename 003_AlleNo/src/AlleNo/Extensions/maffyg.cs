/*
 * Builds a static registry that ties each name to a maffwk value and to a maffxu mapper, and lets
 * callers fetch that mapper's maffxt by maffwk value. The static constructor creates three lookup
 * tables and fills them with fourteen Register calls. Each call pairs one maffyh field with the
 * single instance of one nested TypeMapper class. asfdhm is the only lookup method here, and it
 * reads only the mapper table. Each TypeMapper overrides yxiram to assemble a maffxt from a maffqm
 * builder and further maffqi values, all built from strings produced by maffyx.tirrdy.
 */
using IronXL;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Maps data type names to their data types and to the mapping functions
    /// used to convert values of each data type.
    /// </summary>
    internal sealed class maffyg
    {
        /// <summary>
        /// Name-to-maffwk table. Register writes it, but nothing in this class reads it.
        /// </summary>
        private static readonly System.Collections.IDictionary typesByName;

        /// <summary>
        /// maffwk-to-maffxu table and the one asfdhm reads. Its values are the static Instance
        /// singletons of the nested mapper classes.
        /// </summary>
        private static readonly System.Collections.IDictionary mappersByType;

        /// <summary>
        /// Reverse of typesByName (maffwk value to name). It is filled in step with the other two
        /// tables and not read in this class.
        /// </summary>
        private static readonly System.Collections.IDictionary namesByType;
        /// <summary>
        /// Adds one entry to each of the three tables, so a registered name or maffwk value appears
        /// in every table it belongs to.
        /// </summary>
        private static void Register(string name, maffwk dataType, maffxu mapper)
        {
            typesByName.Add(name, dataType);
            // Under the IDictionary contract, Add rejects a key that is already present. Because
            // typesByName is written first, a repeated maffwk value with a new name would leave
            // that name in typesByName and then throw here, before the mapper table is touched.
            namesByType.Add(dataType, name);
            mappersByType.Add(dataType, mapper);
        }


        /// <summary>
        /// Runs once, before the class is first used, so asfdhm always sees the full set of
        /// fourteen registrations.
        /// </summary>
        static maffyg()
        {
            // The tables must exist before the Register calls below, because Register writes into
            // all three. Each table is a separate object returned by its own maffrj.ysvefy call.
            typesByName = maffrj.ysvefy();
            namesByType = maffrj.ysvefy();
            mappersByType = maffrj.ysvefy();
            // Every name is the result of maffyx.tirrdy on two values. The TypeMapper numbers do
            // not follow registration order: this first entry uses TypeMapper9, and TypeMapper1 is
            // registered ninth.
            Register(maffyx.tirrdy(maflmp.lhgapx(156862), maflmq.lhgaqa(2710)), maffyh.aaqwbv, TypeMapper9.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156812), maflmq.lhgaqa(2711)), maffyh.aaqwbo, TypeMapper2.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156770), maflmq.lhgaqa(2712)), maffyh.aaqwbp, TypeMapper3.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156720), maflmq.lhgaqa(2713)), maffyh.aaqwbq, TypeMapper4.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156678), maflmq.lhgaqa(2714)), maffyh.aaqwca, TypeMapper14.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(157140), maflmq.lhgaqa(2715)), maffyh.aaqwbw, TypeMapper10.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(157098), maflmq.lhgaqa(2716)), maffyh.aaqwbx, TypeMapper11.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(157048), maflmq.lhgaqa(2717)), maffyh.aaqwbr, TypeMapper5.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(157006), maflmq.lhgaqa(2608)), maffyh.aaqwbn, TypeMapper1.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156956), maflmq.lhgaqa(2718)), maffyh.aaqwbs, TypeMapper6.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156402), maflmq.lhgaqa(1368)), maffyh.aaqwbu, TypeMapper8.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156352), maflmq.lhgaqa(2719)), maffyh.aaqwbz, TypeMapper13.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156310), maflmq.lhgaqa(251)), maffyh.aaqwby, TypeMapper12.Instance);
            Register(maffyx.tirrdy(maflmp.lhgapx(156260), maflmq.lhgaqa(2586)), maffyh.aaqwbt, TypeMapper7.Instance);
        }

        /// <summary>
        /// Returns the mapping function registered for <paramref name="dataType"/>.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <returns>Mapping function for the data type, or null when none is registered.</returns>
        public static maffxt asfdhm(maffwk dataType)
        {
            // The non-generic IDictionary indexer gives null for a key that is missing, so an
            // unregistered maffwk value yields a null mapper here rather than an exception.
            maffxu a = (maffxu)mappersByType[dataType];

            // Returns the mapper's cwlout when one is registered, and null otherwise.
            return a?.cwlout;
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbn. Like every nested mapper, it holds no state of its
        /// own and differs from the others only in the strings it passes to its constructors.
        /// </summary>
        internal class TypeMapper1 : maffxu
        {
            /// <summary>
            /// A private constructor means the static Instance below is the only object of this
            /// class.
            /// </summary>
            private TypeMapper1()
            {
            }

            /// <summary>
            /// Builds this mapper's maffxt. It makes a maffqm builder, gives that builder's rdsiyc
            /// result to the maffxt, and adds two more maffqi values.
            /// </summary>
            protected override maffxt yxiram()
            {
                // The builder is made from three maffqi values. Each takes a tirrdy-produced
                // string and maflmq.lhgaqa(34) as its second argument, which every maffqi in this
                // file uses.
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(156218), maflmq.lhgaqa(2720)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(156611), maflmq.lhgaqa(2721)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(156484), maflmq.lhgaqa(2722)), maflmq.lhgaqa(34)));

                // The builder is passed both as itself and, through rdsiyc, with a maffrx.axasem
                // value built from another tirrdy string. The two trailing maffqi values follow
                // the same pattern as those in the builder.
                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(155853), maflmq.lhgaqa(2723)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(156117), maflmq.lhgaqa(295)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(155998), maflmq.lhgaqa(172)), maflmq.lhgaqa(34)));
            }

            /// <summary>
            /// Created when this nested class is first initialised, which happens when the outer
            /// static constructor reads it during registration.
            /// </summary>
            internal static readonly maffxu Instance = new TypeMapper1();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbo, the second entry in the static constructor.
        /// </summary>
        internal class TypeMapper2 : maffxu
        {
            private TypeMapper2()
            {
            }

            protected override maffxt yxiram()
            {
                // The same three-maffqi builder shape as TypeMapper1, built from different
                // strings.
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(155989), maflmq.lhgaqa(2549)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(159454), maflmq.lhgaqa(2724)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(159335), maflmq.lhgaqa(1993)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(159720), maflmq.lhgaqa(2725)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(158960), maflmq.lhgaqa(2726)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(158841), maflmq.lhgaqa(126)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper2();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbp.
        /// </summary>
        internal class TypeMapper3 : maffxu
        {
            private TypeMapper3()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(158832), maflmq.lhgaqa(2583)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(159202), maflmq.lhgaqa(2727)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(159052), maflmq.lhgaqa(2728)), maflmq.lhgaqa(34)));

                // Same return shape: the builder, the builder's rdsiyc result, then two maffqi
                // values.
                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(158398), maflmq.lhgaqa(1227)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(158614), maflmq.lhgaqa(2729)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(158464), maflmq.lhgaqa(2730)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper3();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbq.
        /// </summary>
        internal class TypeMapper4 : maffxu
        {
            private TypeMapper4()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(157951), maflmq.lhgaqa(2731)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(157801), maflmq.lhgaqa(2224)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(158171), maflmq.lhgaqa(2732)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(158021), maflmq.lhgaqa(2733)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(136733), maflmq.lhgaqa(2734)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(137103), maflmq.lhgaqa(2326)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper4();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbr.
        /// </summary>
        internal class TypeMapper5 : maffxu
        {
            private TypeMapper5()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(137094), maflmq.lhgaqa(1203)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(136408), maflmq.lhgaqa(2735)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(136242), maflmq.lhgaqa(2736)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(136580), maflmq.lhgaqa(2737)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(135724), maflmq.lhgaqa(2649)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(136070), maflmq.lhgaqa(2738)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper5();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbs.
        /// </summary>
        internal class TypeMapper6 : maffxu
        {
            private TypeMapper6()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(136061), maflmq.lhgaqa(2739)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(135383), maflmq.lhgaqa(2740)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(135209), maflmq.lhgaqa(2741)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(135555), maflmq.lhgaqa(2742)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(138795), maflmq.lhgaqa(2623)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(139133), maflmq.lhgaqa(766)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper6();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbt, the last of the fourteen registrations.
        /// </summary>
        internal class TypeMapper7 : maffxu
        {
            private TypeMapper7()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(139124), maflmq.lhgaqa(2743)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(138422), maflmq.lhgaqa(2744)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(138736), maflmq.lhgaqa(2745)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(138546), maflmq.lhgaqa(2746)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(138154), maflmq.lhgaqa(2747)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(137444), maflmq.lhgaqa(946)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper7();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbu.
        /// </summary>
        internal class TypeMapper8 : maffxu
        {
            private TypeMapper8()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(137443), maflmq.lhgaqa(2748)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(137245), maflmq.lhgaqa(2314)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(137567), maflmq.lhgaqa(2749)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(132761), maflmq.lhgaqa(2750)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(132881), maflmq.lhgaqa(2751)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(132179), maflmq.lhgaqa(688)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper8();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbv, the first entry the static constructor adds.
        /// </summary>
        internal class TypeMapper9 : maffxu
        {
            private TypeMapper9()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(132170), maflmq.lhgaqa(2752)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(132436), maflmq.lhgaqa(2753)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(131686), maflmq.lhgaqa(927)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(131952), maflmq.lhgaqa(2754)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(131464), maflmq.lhgaqa(2289)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(134810), maflmq.lhgaqa(2755)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper9();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbw.
        /// </summary>
        internal class TypeMapper10 : maffxu
        {
            private TypeMapper10()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(134801), maflmq.lhgaqa(2756)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(135075), maflmq.lhgaqa(1665)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(134317), maflmq.lhgaqa(2757)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(134591), maflmq.lhgaqa(2758)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(134103), maflmq.lhgaqa(2759)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(133345), maflmq.lhgaqa(2263)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper10();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbx.
        /// </summary>
        internal class TypeMapper11 : maffxu
        {
            private TypeMapper11()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(133336), maflmq.lhgaqa(2760)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(133562), maflmq.lhgaqa(335)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(145044), maflmq.lhgaqa(2761)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(145275), maflmq.lhgaqa(2762)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(144691), maflmq.lhgaqa(2731)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(143885), maflmq.lhgaqa(1029)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper11();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwby.
        /// </summary>
        internal class TypeMapper12 : maffxu
        {
            private TypeMapper12()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(143876), maflmq.lhgaqa(283)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(143590), maflmq.lhgaqa(2266)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(143808), maflmq.lhgaqa(1496)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(147106), maflmq.lhgaqa(2763)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(146522), maflmq.lhgaqa(2764)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(146740), maflmq.lhgaqa(2765)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper12();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwbz.
        /// </summary>
        internal class TypeMapper13 : maffxu
        {
            private TypeMapper13()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(146739), maflmq.lhgaqa(2766)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(146349), maflmq.lhgaqa(2767)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(145455), maflmq.lhgaqa(2768)), maflmq.lhgaqa(34)));

                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(140969), maflmq.lhgaqa(2769)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(140705), maflmq.lhgaqa(2770)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(139811), maflmq.lhgaqa(2771)), maflmq.lhgaqa(34)));
            }

            internal static readonly maffxu Instance = new TypeMapper13();
        }

        /// <summary>
        /// Mapper registered for maffyh.aaqwca, the fifth registration.
        /// </summary>
        internal class TypeMapper14 : maffxu
        {
            private TypeMapper14()
            {
            }

            protected override maffxt yxiram()
            {
                var builder = new maffqm(new maffqi(maffyx.tirrdy(maflmp.lhgapx(139802), maflmq.lhgaqa(2772)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(139412), maflmq.lhgaqa(2773)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(139542), maflmq.lhgaqa(2774)), maflmq.lhgaqa(34)));

                // As in the other mappers, a new maffxt is built every time yxiram runs.
                return new maffxt(builder, builder.rdsiyc(maffrx.axasem(maffyx.tirrdy(maflmp.lhgapx(143248), maflmq.lhgaqa(264)))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(141960), maflmq.lhgaqa(2775)), maflmq.lhgaqa(34)), new maffqi(maffyx.tirrdy(maflmp.lhgapx(142090), maflmq.lhgaqa(1280)), maflmq.lhgaqa(34)));
            }

            /// <summary>
            /// Read during the fifth Register call, which puts this instance in mappersByType under
            /// maffyh.aaqwca.
            /// </summary>
            internal static readonly maffxu Instance = new TypeMapper14();
        }
    }
}
