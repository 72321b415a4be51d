/*
 * Defines sealed node classes. Each passes a kind value from maflmq.lhgaqa to its base constructor
 * and then holds child nodes, types or member handles that its properties expose. Several
 * constructors also set the inherited rtnivh flags, or copy rtnivk from the child that supplies
 * the node's result, so rtnivk follows that child. mafhyj and mafhym turn their stored handles
 * back into a runtime MethodInfo or PropertyInfo. They do this by scanning the declaring type for
 * a member with the same metadata definition and matching parameter types, and they throw the
 * exception from mafhuf.vtclcz when none matches.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions {
    #region Coalesce

    /// <summary>
    /// Pairs a left mafhws with a right mafhyx under a fixed kind; both are set once in the
    /// constructor and are only read afterwards.
    /// </summary>
    internal sealed class mafhyf : mafhyd
    {
        private readonly mafhws _left;
        private readonly mafhyx _right;

        public mafhyf(mafhws left, mafhyx right, mafhzh type) : base((mafhvu) maflmq.lhgaqa(286), type)
        {
            _left = left;
            _right = right;
        }

        public mafhws lexvsh
        {
            get
            {
                return _left;
            }
        }

        public mafhyx lexvsi
        {
            get
            {
                return _right;
            }
        }
    }

    #endregion

    #region Conditional

    /// <summary>
    /// Holds two mafhxz children that stay replaceable through rinumx and rinumy; the constructor
    /// assigns through those setters, and unlike mafhyk and mafhyq these setters leave rtnivk
    /// untouched.
    /// </summary>
    internal sealed class mafhyg : mafhxz {
        private mafhxz _first;
        private mafhxz _second;

        public mafhyg(mafhxz first, mafhxz second) : base((mafhvu) maflmq.lhgaqa(7))
        {
            rinumx = first;
            rinumy = second;
        }

        public mafhxz rinumx
        {
            get
            {
                return _first;
            }
            set
            {
                _first = value;
            }
        }

        public mafhxz rinumy
        {
            get
            {
                return _second;
            }
            set
            {
                _second = value;
            }
        }
    }

    #endregion

    #region Constant

    internal sealed class mafhyh : mafhxz
    {
        private readonly mafhwu _value;

        public mafhyh(mafhwu value) : base((mafhvu) maflmq.lhgaqa(8))
        {
            rtnivh = (mafhvy) maflmq.lhgaqa(1134);
            _value = value;
            // A null value is accepted and leaves rtnivk null; otherwise rtnivk comes from
            // value.aqawxo().
            rtnivk = value != null ? value.aqawxo() : null;
        }

        public mafhwu rvrufe
        {
            get
            {
                return _value;
            }
        }
    }

    #endregion

    #region Convert

    internal sealed class mafhyi : mafhyd
    {
        private readonly mafhun _name;
        private readonly mafhzi _arguments;
        private readonly mafhxg _context;
        private mafhxz _target;
        private mafhxz _assigned;
        private readonly mafhwc _member;
        private readonly mafhzh _type;

        /// <summary>
        /// The base receives mafhza.Instance as its type, while the type passed in is kept
        /// separately in _type and exposed by afvmgm.
        /// </summary>
        public mafhyi(mafhvy flags, mafhun name, mafhzi arguments, mafhxg context, mafhzh type, mafhxz target, mafhwc member) : base((mafhvu) maflmq.lhgaqa(3), mafhza.Instance)
        {
            rtnivh = flags;
            _name = name;
            // A null arguments list is replaced by mafhzi.rjicgl, so afvmgh returns that value
            // rather than the null passed in.
            _arguments = arguments ?? mafhzi.rjicgl;
            _context = context;
            _type = type;
            afvmgj = target;
            _member = member;
        }

        public mafhun Name
        {
            get
            {
                return _name;
            }
        }

        public mafhzi afvmgh
        {
            get
            {
                return _arguments;
            }
        }

        public mafhxg afvmgi
        {
            get
            {
                return _context;
            }
        }

        public mafhxz afvmgj
        {
            get
            {
                return _target;
            }
            set
            {
                _target = value;
            }
        }

        public mafhxz afvmgk
        {
            set
            {
                _assigned = value;
            }
        }

        public mafhwc afvmgl
        {
            get
            {
                return _member;
            }
        }

        public mafhzh afvmgm
        {
            get
            {
                return _type;
            }
        }

        public bool afvmgn
        {
            get
            {
                // This is a bit test against the mask maflmq.lhgaqa(871): any overlapping bit in
                // rtnivh makes it true, and the mask's bits need not all be set.
                return ((int) rtnivh & maflmq.lhgaqa(871)) != 0;
            }
        }
    }

    #endregion

    #region Default
    internal sealed class mafhyj : mafhyd
    {
        private readonly mafhzv _method;

        public mafhyj(mafhzh type, mafhww method, mafhyx declaringType, mafhzi typeArguments) : base((mafhvu) maflmq.lhgaqa(302), type)
        {
            // Method, declaring type and type arguments are bundled into one mafhzv, which nutlnf
            // unpacks again on each read.
            _method = new mafhzv(method, declaringType, typeArguments);
        }

        public mafhzv nutlne
        {
            get
            {
                return _method;
            }
        }

        /// <summary>
        /// Nothing is cached, so each read repeats the full search below and may throw.
        /// </summary>
        public MethodInfo nutlnf
        {
            get
            {
                var declaring = nutlne.gupvhu;
                var signature = nutlne.egeuvv();
                // Parameter types are resolved against the declaring type and the signature's
                // dqmufc; these resolved types are what candidates are compared with.
                var parameters = mafhzk.donwul(signature.aalucq, declaring, signature.dqmufc);
                mafhzk.donwuj(signature.dqmues, declaring, signature.dqmufc);
                var type = declaring.vtqkka;
                var definition = signature.dqmufb as MethodInfo;
                // A type that is neither generic nor nested is replaced by the definition's
                // declaring type; generic or nested types are searched as resolved, so a
                // constructed generic type yields its own constructed methods.
                if (!type.IsGenericType && !type.IsNested)
                    type = definition.DeclaringType;

                foreach (var method in type.GetRuntimeMethods())
                {
                    // Matching on metadata definition first drops differently named methods and
                    // other overloads before any parameter check.
                    if (!mafhuk.HasSameMetadataDefinitionAs(method, definition))
                        continue;

                    var matches = true;
                    var methodParameters = method.GetParameters();
                    // Only the first parameters.shomwk parameters are compared. For example, with
                    // two resolved parameters and a candidate whose second parameter type fails
                    // mafhyd.hqhgkx, the candidate is skipped.
                    for (var i = 0; i < parameters.shomwk; i++)
                    {
                        if (!mafhyd.hqhgkx(methodParameters[i].ParameterType, parameters[i].vtqkka))
                        {
                            matches = false;
                            break;
                        }
                    }
                    if (!matches)
                        continue;

                    if (method.IsGenericMethod)
                    {
                        // A null type-argument list gives an empty array; with two type arguments,
                        // types holds their two vtqkka values in order.
                        var typeArguments = nutlne.yhochq;
                        var count = typeArguments == null ? 0 : typeArguments.shomwk;
                        var types = new Type[count];
                        for (var i = 0; i < count; i++)
                            types[i] = typeArguments[i].vtqkka;
                        return method.MakeGenericMethod(types);
                    }

                    return method;
                }
                // Reached only when no runtime method passed both the definition check and the
                // parameter check.
                throw mafhuf.vtclcz();
            }
        }

        public override object rtnivl
        {
            get
            {
                // Returns the result of the nutlnf search, so reading rtnivl can throw when no
                // method matches.
                return nutlnf;
            }
        }
    }
    #endregion

    #region Invocation

    internal sealed class mafhyk : mafhxz
    {
        private mafhxz _body;
        private readonly mafhun _name;

        public mafhyk(mafhun name, mafhxz body) : base((mafhvu) maflmq.lhgaqa(316))
        {
            _name = name;
            // Assigning through srdaab also copies the body's rtnivk onto this node.
            srdaab = body;
        }

        public mafhun Name
        {
            get
            {
                return _name;
            }
        }

        public mafhxz srdaab
        {
            get
            {
                return _body;
            }
            set
            {
                // _body is assigned before rtnivk is read from it, so a null value leaves _body
                // null and then throws a NullReferenceException.
                rtnivk = (_body = value).rtnivk;
            }
        }
    }

    #endregion

    #region Loop
    internal sealed class mafhyl : mafhyc
    {
        private readonly mafhxz _first;
        private readonly mafhzr _label;
        private readonly mafhzq _breakLabel;

        /// <summary>
        /// Here second is stored in xqkttk and convert in xqkttj, which this class inherits rather
        /// than declares.
        /// </summary>
        public mafhyl(mafhzh type, mafhxz first, mafhxz second, mafhyi convert, mafhzr label, mafhzq breakLabel) : base((mafhvu) maflmq.lhgaqa(25), type)
        {
            _first = first;
            xqkttk = second;
            xqkttj = convert;
            if (label != null)
                _label = label;
            // rtnivh is overwritten with maflmq.lhgaqa(1134) only when a break label is given;
            // otherwise it keeps whatever the base set.
            if (breakLabel != null)
            {
                _breakLabel = breakLabel;
                rtnivh = (mafhvy) maflmq.lhgaqa(1134);
            }
        }

        public mafhxz wldvoj
        {
            get
            {
                return _first;
            }
        }

        public mafhzr wldvok
        {
            get
            {
                return _label;
            }
        }

        public mafhzq wldvol
        {
            get
            {
                return _breakLabel;
            }
        }

        public override mafhzo ounihd()
        {
            // Returns the loop label, which is null when the constructor received none.
            return wldvok;
        }
    }
    #endregion

    #region MemberAccess

    internal sealed class mafhym : mafhyd
    {
        private readonly mafhzr _member;

        public mafhym(mafhzh type, mafhxa property, mafhyx declaringType) : base((mafhvu) maflmq.lhgaqa(47), type)
        {
            // Property and declaring type are bundled into one mafhzr, which qvmpqe unpacks on
            // each read.
            _member = new mafhzr(property, declaringType);
        }

        public mafhzr qvmpqd
        {
            get
            {
                return _member;
            }
        }

        /// <summary>
        /// This follows the same search as nutlnf, but over properties returned for the binding
        /// flags maflmq.lhgaqa(375), with null as the third resolve argument and no generic
        /// instantiation.
        /// </summary>
        public PropertyInfo qvmpqe
        {
            get
            {
                var declaring = qvmpqd.gupvhu;
                var signature = qvmpqd.egeuvw();
                var parameters = mafhzk.donwul(signature.aalucq, declaring, null);
                var definition = signature.jssdny;
                var type = declaring.vtqkka;
                if (!type.IsGenericType && !type.IsNested)
                    type = definition.DeclaringType;

                foreach (var propertyInfo in type.GetProperties((BindingFlags) maflmq.lhgaqa(375)))
                {
                    if (!mafhuk.HasSameMetadataDefinitionAs(propertyInfo, definition))
                        continue;

                    var matches = true;
                    // Parameters are taken from the setter when one is found and from the getter
                    // otherwise. Only parameters.shomwk entries are compared, so for an indexer
                    // with one resolved index the setter's trailing value parameter is never
                    // checked.
                    var accessorParameters = (propertyInfo.GetSetMethod(maflmq.lhgaqa(0) != 0) != null ? propertyInfo.GetSetMethod(maflmq.lhgaqa(0) != 0) : propertyInfo.GetGetMethod(maflmq.lhgaqa(0) != 0)).GetParameters();
                    for (var i = 0; i < parameters.shomwk; i++)
                    {
                        if (!mafhyd.hqhgkx(accessorParameters[i].ParameterType, parameters[i].vtqkka))
                        {
                            matches = false;
                            break;
                        }
                    }
                    // The first property that passes both checks is returned, even if later ones
                    // would also match.
                    if (matches)
                        return propertyInfo;
                }
                throw mafhuf.vtclcz();
            }
        }
    }
    #endregion

    #region New

    internal sealed class mafhyn : mafhxz
    {
        private readonly mafhxz _operand;

        public mafhyn(mafhxz operand) : base((mafhvu) maflmq.lhgaqa(33))
        {
            _operand = operand;
            // A null operand is tolerated here and leaves rtnivk null.
            rtnivk = operand?.rtnivk;
            rtnivh = (mafhvy) maflmq.lhgaqa(1134);
        }

        public mafhxz eupkov
        {
            get
            {
                return _operand;
            }
        }
    }

    #endregion

    #region Parameter
    internal sealed class mafhyo : mafhyd
    {
        private readonly mafhzh _parameterType;

        public mafhyo(mafhzh type, mafhzh parameterType) : base((mafhvu) maflmq.lhgaqa(37), type)
        {
            // The flags are fixed at construction to maflmq.lhgaqa(1130).
            rtnivh = (mafhvy) maflmq.lhgaqa(1130);
            _parameterType = parameterType;
        }

        public mafhzh rhsdgm
        {
            get
            {
                return _parameterType;
            }
        }

        public override object rtnivl
        {
            get
            {
                // Exposes the runtime type of rhsdgm instead of the base value.
                return rhsdgm.vtqkka;
            }
        }
    }

    #endregion

    #region Return

    internal sealed class mafhyp : mafhyb
    {
        private mafhxz _value;

        public mafhyp(mafhvu kind, mafhzh type, mafhxz value) : base(kind, type)
        {
            scvedt = value;
        }

        /// <summary>
        /// Unlike the first constructor, this one forwards next and target to the base; both
        /// constructors store value through scvedt.
        /// </summary>
        public mafhyp(mafhvu kind, mafhzh type, mafhxz value, mafhxz next, mafhzu target) : base(kind, type, next, target)
        {
            scvedt = value;
        }

        public mafhxz scvedt
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }

    #endregion

    #region TryCatch

    internal sealed class mafhyq : mafhxz
    {
        private mafhxz _handler;
        private mafhxz _body;
        private readonly mafhzv _method;

        public mafhyq(mafhxz body, mafhxz handler, mafhzv method) : base((mafhvu) maflmq.lhgaqa(36))
        {
            // Body is assigned before handler, and only the handler setter copies rtnivk, so the
            // node's rtnivk always comes from the handler.
            cyjtbc = body;
            cyjtbd = handler;
            _method = method;
        }

        public mafhxz cyjtbc
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }

        public mafhxz cyjtbd
        {
            get
            {
                return _handler;
            }
            set
            {
                // _handler is assigned first, then rtnivk is read from it, so a null handler
                // throws after _handler has been set.
                rtnivk = (_handler = value).rtnivk;
            }
        }

        public mafhzv cyjtbe
        {
            get
            {
                return _method;
            }
        }
    }
    #endregion
}
