/*
 * Factory methods that build each record kind and then fill in its defaults. CreateRecord picks
 * the concrete class for a kind code, sets the name and tags the record with its kind. When a
 * scope is given, it also hands the record to that scope through ujbmdc and registers it with
 * mafhxj.aalegp, which makes it findable by name there. The public methods call CreateRecord and
 * then set kind-specific values. kyyjfn makes a record with no name and no scope.
 */
namespace AlleNo.Extensions {
    internal static class mafhxk
    {
        /// <summary>
        /// Each kind code maps to exactly one class. An unlisted code throws the exception that
        /// mafhuf.vtclcz returns.
        /// </summary>
        private static mafhxf CreateRecord(mafhxg rectype, mafhun name, mafhwz scope)
        {
            mafhxf record;
            switch (rectype)
            {
                case mafhxg.spmust:
                    record = new mafhwy();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmusu:
                    record = new mafhwq();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmusv:
                    record = new mafhxl();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmusw:
                    record = new mafhws();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmusx:
                    record = new mafhwu();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmusy:
                    record = new mafhww();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmusz:
                    record = new mafhxa();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmuta:
                    record = new mafhwr();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmutb:
                    record = new mafhxb();
                    record.dqmufm = name;
                    break;
                case mafhxg.spmutc:
                    record = new mafhwt();
                    record.dqmufm = name;
                    break;
                default:
                    throw mafhuf.vtclcz();
            }

            // The kind is set before aalegp runs. aalegp reads the record's kind through ieiimw to
            // decide whether to register it.
            record.ieiimx(rectype);
            // With a null scope the record is neither attached nor registered, so mafhxj.aalego
            // never returns it.
            if (scope != null)
            {
                scope.ujbmdc(record);
                mafhxj.aalegp(scope, record);
            }
            return record;
        }

        public static mafhwy kyyjfe(mafhun name, mafhwy scope)
        {
            // CreateRecord always builds a mafhwy for spmust, so this as-cast cannot yield null
            // here.
            mafhwy mafhwyType = CreateRecord(mafhxg.spmust, name, scope) as mafhwy;
            mafhwyType.ieiimv(mafhxc.Root);

            return mafhwyType;
        }

        public static mafhwq kyyjff(mafhun name, mafhwx scope)
        {
            mafhwq mafhwqType = (mafhwq)CreateRecord(mafhxg.spmusu, name, scope);
            mafhwqType.ieiimv(mafhxc.Normal);
            mafhwqType.plvmue(true);
            mafhwqType.plvmut(null);
            mafhwqType.dqmufm = name;
            mafhwqType.plvmuv(null);
            mafhwqType.plvmum(null);
            return mafhwqType;
        }

        public static mafhws kyyjfg(mafhun name, mafhwq scope)
        {
            mafhws mafhwsType = CreateRecord(mafhxg.spmusw, name, scope) as mafhws;
            return mafhwsType;
        }

        public static mafhwu kyyjfh(mafhun name, mafhxb wscv, mafhzh st)
        {
            // The record is attached to wscv. mafhxj skips kind spmusx during registration, so
            // this record is not found by name lookup.
            mafhwu mafhwuType = (mafhwu)CreateRecord(mafhxg.spmusx, name, wscv);
            mafhwuType.ieiimv(mafhxc.Normal);
            mafhwuType.dqmuef = null;
            mafhwuType.aqawxn(st);
            return mafhwuType;
        }

        public static mafhww kyyjfi(mafhun name, mafhwq scope)
        {
            return CreateRecord(mafhxg.spmusy, name, scope) as mafhww;
        }

        public static mafhxa kyyjfj(mafhun name, mafhwq scope)
        {
            mafhxa mafhxaType = CreateRecord(mafhxg.spmusz, name, scope) as mafhxa;
            return mafhxaType;
        }

        public static mafhwr kyyjfk(mafhun name, mafhwq scope)
        {
            mafhwr mafhwrType = CreateRecord(mafhxg.spmuta, name, scope) as mafhwr;
            return mafhwrType;
        }

        /// <summary>
        /// kyyjfl and kyyjfm differ only in the type of the scope and in the value passed to
        /// ulihtf: false here, true in kyyjfm.
        /// </summary>
        public static mafhxl kyyjfl(mafhun name, mafhww sc, int subtotal, int hl)
        {
            mafhxl mafhxlType = (mafhxl)CreateRecord(mafhxg.spmusv, name, sc);
            mafhxlType.ulihth(subtotal);
            mafhxlType.ieiimv(mafhxc.None);
            mafhxlType.ulihtj(hl);
            mafhxlType.ulihtf(val: false);
            return mafhxlType;
        }

        public static mafhxl kyyjfm(mafhun name, mafhwq scope, int subtotal, int hl)
        {
            mafhxl mafhxlType = (mafhxl)CreateRecord(mafhxg.spmusv, name, scope);
            mafhxlType.ulihth(subtotal);
            mafhxlType.ieiimv(mafhxc.None);
            mafhxlType.ulihtj(hl);
            mafhxlType.ulihtf(val: true);
            return mafhxlType;
        }

        public static mafhxb kyyjfn()
        {
            // Passing a null scope means the record is neither attached nor registered.
            return (mafhxb)CreateRecord(mafhxg.spmutb, null, null);
        }
    }
}
