/*
 * Builds helper objects on top of yexoeb, whose constructor receives the source and a constant
 * flag.
 */
namespace IronXL.Extensions
{
    internal sealed class yexodi : yexoeb
    {
        public yexodi(yexodz source) : base(source, yexryu.qobowp(1) != 0)
        {
        }

        /// <summary>
        /// Returns a new yexocc with pbmepn set. yexocx.ptkqbt later copies that flag into its
        /// inheritedFlag.
        /// </summary>
        public yexocc gahmit(yexoaj item)
        {
            yexocc result = new yexocc();
            result.pbmepn = yexryu.qobowp(1) != 0;
            return result;
        }

        public yexodn gahmit(yexodn previous)
        {
            // Builds the node through the inherited yhabnc with kind qobowp(33) and previous. When
            // previous exists, yeyipq becomes previous.yeyipq plus qobowp(0) as uint. The loop
            // runs at most once.
            var result =
                yexodt.zsx(yhabnc((yexodu) yexryu.qobowp(33), null, (yexodn) previous));
            while (true)
            {
                if (previous == null)
                {
                    break;
                }

                result.yeyipq = previous.yeyipq + (uint) yexryu.qobowp(0);
                break;
            }

            return result;
        }
    }
}
