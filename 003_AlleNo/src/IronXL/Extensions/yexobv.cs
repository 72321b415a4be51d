/*
 * Extension methods that sort a yexobu value into one of two results by its underlying int,
 * comparing it with values from yexryu.qobowp. uqpnhz is a range test with one threshold on each
 * side. uqpnia gives the qobowp(0)-based result for a few listed values and the qobowp(1)-based
 * result for the rest, using plain comparisons and switches first. A value at or below qobowp(343)
 * that matched no earlier case goes on to a loop driven by a state variable.
 */
namespace IronXL.Extensions
{
    internal static class yexobv
    {
        public static bool uqpnhz(this yexobu kind)
        {
            // Below qobowp(11) the qobowp(1)-based result is returned; from there up the answer
            // depends on whether the kind lies above qobowp(1184).
            if (yexryu.qobowp(11) <= (int)kind)
            {
                return ((int)kind > yexryu.qobowp(1184) ? 1 : 0) == yexryu.qobowp(1);
            }
            return yexryu.qobowp(1) != 0;
        }

        /// <summary>
        /// The order of checks matters: the branch above qobowp(343) always returns before the
        /// lower switch and the loop are reached.
        /// </summary>
        public static bool uqpnia(this yexobu kind)
        {
            int value = (int)kind;
            if (value > yexryu.qobowp(343))
            {
                if (value == yexryu.qobowp(298) || value == yexryu.qobowp(320))
                {
                    return yexryu.qobowp(0) != 0;
                }
                // Subtracting qobowp(316) turns a run of three values into cases 0 to 2; a value
                // two above qobowp(316) gives 2, while any other value here takes the
                // qobowp(1)-based result.
                switch (value - yexryu.qobowp(316))
                {
                    case 0:
                    case 1:
                    case 2:
                        return yexryu.qobowp(0) != 0;
                    default:
                        return yexryu.qobowp(1) != 0;
                }
            }

            // The same offset covers five values from qobowp(43) upward; a value below that start
            // gives a negative operand, matches no case and falls through to the loop.
            switch (value - yexryu.qobowp(43))
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    return yexryu.qobowp(0) != 0;
            }

            // The loop ends only at the returns under outer 90, 91 or 93. Outer 90 tests for
            // qobowp(343) and outer 91 for qobowp(974), each giving the qobowp(0)-based result,
            // while outer 93 gives the qobowp(1)-based one.
            int outer = 0;
            int inner = 0;
            int step = 0;
            int state = 0;
            while (true)
            {
                switch (state)
                {
                    case 0:
                        outer = yexryu.qobowp(4);
                        inner = 52;
                        state = 1;
                        break;
                    case 1:
                        inner ^= yexryu.qobowp(1726);
                        state = 2;
                        break;
                    case 2:
                        step = yexryu.qobowp(5);
                        state = 3;
                        break;
                    case 3:
                        step ^= yexryu.qobowp(1726);
                        // The operand is step minus 80, so step 80 leads to state 4, 81 to state
                        // 6, and 82 rewrites step to 6 and runs this state again.
                        switch (step - 80)
                        {
                            case 0:
                                state = 4;
                                break;
                            case 1:
                                state = 6;
                                break;
                            case 2:
                                step = 6;
                                break;
                            case 3:
                                state = 1;
                                break;
                            default:
                                state = 2;
                                break;
                        }
                        break;
                    case 4:
                        // Only inner 95 reaches the tests on outer; 93 reseeds inner, 94 restarts
                        // at state 0, and 96 goes to the XOR in state 5.
                        switch (inner)
                        {
                            case 93:
                                inner = yexryu.qobowp(29);
                                state = 1;
                                break;
                            case 94:
                                state = 0;
                                break;
                            case 95:
                                switch (outer)
                                {
                                    case 90:
                                        if (value == yexryu.qobowp(343))
                                        {
                                            return yexryu.qobowp(0) != 0;
                                        }
                                        outer = 5;
                                        state = 5;
                                        break;
                                    case 91:
                                        if (value == yexryu.qobowp(974))
                                        {
                                            return yexryu.qobowp(0) != 0;
                                        }
                                        outer = 2;
                                        state = 5;
                                        break;
                                    case 92:
                                        outer = yexryu.qobowp(5);
                                        state = 5;
                                        break;
                                    case 93:
                                        return yexryu.qobowp(1) != 0;
                                    default:
                                        inner = 10;
                                        state = 1;
                                        break;
                                }
                                break;
                            case 96:
                                state = 5;
                                break;
                            default:
                                step = 5;
                                state = 3;
                                break;
                        }
                        break;
                    case 5:
                        // Gives the next visit to the outer switch a new value.
                        outer ^= yexryu.qobowp(324);
                        state = 6;
                        break;
                    case 6:
                        inner = yexryu.qobowp(28);
                        step = yexryu.qobowp(8);
                        state = 3;
                        break;
                }
            }
        }
    }
}
