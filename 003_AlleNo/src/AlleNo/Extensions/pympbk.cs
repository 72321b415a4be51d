/*
 * Wraps a pympbb model with statistics computed once at construction: ComputeStatistics first
 * calls the model's pqboij on its own ewasrn, then builds the covariance matrix from ewasrq,
 * ewasro and ewasrt, and derives standard errors and a correlation matrix from it. Getters for
 * ewasrn and ewasrm read the model live, while the three derived values stay as set during
 * construction.
 */
using MathNet.Numerics.LinearAlgebra;

namespace AlleNo.Extensions
{
    sealed class pympbk
    {
        readonly pympbb model;
        /// <summary>
        /// Null when ComputeStatistics finds no ewasrq or ewasrt below pymsha.mckicj(0); covariance
        /// and correlation are nulled in the same cases.
        /// </summary>
        Vector<double> standardErrors;
        Matrix<double> covariance;
        Matrix<double> correlation;
        readonly int count;
        readonly pympau options;

        public pympbb lxyfnj
        {
            get
            {
                return model;
            }
        }

        public Vector<double> lxyfnk
        {
            get
            {
                return lxyfnj.ewasrn;
            }
        }

        public Vector<double> lxyfnl
        {
            get
            {
                return standardErrors;
            }
            private set
            {
                standardErrors = value;
            }
        }

        public Vector<double> lxyfnm
        {
            get
            {
                return lxyfnj.ewasrm;
            }
        }

        public Matrix<double> lxyfnn
        {
            get
            {
                return covariance;
            }
            private set
            {
                covariance = value;
            }
        }

        public Matrix<double> lxyfno
        {
            get
            {
                return correlation;
            }
            private set
            {
                correlation = value;
            }
        }

        public int lxyfnp
        {
            get
            {
                return count;
            }
        }

        public pympau lxyfnq
        {
            get
            {
                return options;
            }
        }

        public pympbk
        (
            pympbb och,
            
            int oci,
            
            pympau ocj
        )
        {
            model = och;
            count = oci;
            // Runs before options is assigned, so ComputeStatistics would still see it as null and
            // must not read options or lxyfnq.
            ComputeStatistics(och);
            options = ocj;
        }

        private void ComputeStatistics
        (
            pympbb source
        )
        {
            // pqboij runs before ewasrq, ewasro and ewasrt are read, so any change it makes to
            // them is used below.
            source.pqboij(source.ewasrn);
            Matrix<double> design = source.ewasrq;
            if (design == null || source.ewasrt < pymsha.mckicj(0))
            {
                lxyfnn = null;
                lxyfno = null;
                lxyfnl = null;
                return;
            }

            // ewasrt is cast to double for the division, and the guard above has already returned
            // if it is below pymsha.mckicj(0).
            lxyfnn = design.snwsmn() * source.ewasro / (double)source.ewasrt;
            if (lxyfnn == null)
            {
                lxyfnl = null;
                lxyfno = null;
                return;
            }

            lxyfnl = lxyfnn.tccdum().kgoyvg();
            Matrix<double> scaled = lxyfnn.snwsfy();
            // The vector is built from the scaled matrix rather than from lxyfnn, then combined
            // with itself by kgoyvm.
            Vector<double> deviations = scaled.tccdum().kgoyvg();
            Matrix<double> outer = deviations.kgoyvm(deviations);
            lxyfno = scaled.snwscg(outer);
        }
    }
}
