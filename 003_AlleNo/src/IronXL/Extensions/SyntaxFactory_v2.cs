/*
 * Builds the node objects of an expression and statement tree, such as invocations, casts,
 * constants, operators, delegates, method descriptions and linked argument lists, and returns them
 * to the caller. One owner object, passed to the constructor, supplies the type system and binder
 * lookups that give many nodes their type. Most factories construct the node with its type and
 * then copy in only the inputs that are non-null. The flags input is compared with the value from
 * yexryu.qobowp(1) and is stored only when it differs. Composite builders chain together:
 * CreateLambda goes through both CreateMethod overloads into CreateDelegate, default values fall
 * back to constants, null casts or a dedicated node, and Append grows a right-nested list made by
 * CreateList.
 */
namespace IronXL.Extensions {
    using System;
    using System.Xml.Linq;
    
    internal sealed partial class SyntaxFactory {
        
        /// <summary>
        /// Set once in the constructor and never replaced; TypeSystem and Binder read it on every
        /// call, so it must be non-null before any factory that needs a type lookup runs.
        /// </summary>
        private readonly yexocb context;
        
        public SyntaxFactory(yexocb owner) {
            context = owner;
        }
        
        /// <summary>
        /// Not cached: every call asks the owner again through yqwvkd, so node types follow
        /// whatever the owner returns at that moment.
        /// </summary>
        private yexogs TypeSystem() {
            return context.yqwvkd();
        }
        
        private yexodx Binder() {
            return context.zpn();
        }
        
        /// <summary>
        /// The node is built with the result type. The flags are copied only when they differ from
        /// the value from yexryu.qobowp(1), so passing that value keeps the constructor's flags.
        /// Null method, arguments or reference leave those members at their defaults.
        /// </summary>
        public yexoen CreateInvocation(yexoby flags, yexogo type, yexoew arguments, yexofh method, yexohf methodReference) {
            yexoen invocation = new yexoen(type);
            if ((flags != ((yexoby)(yexryu.qobowp(1))))) {
                invocation.lnpaqc = flags;
            }
            if ((method != null)) {
                invocation.xlofns = method;
            }
            if ((arguments != null)) {
                invocation.xlofnu = arguments;
            }
            if ((methodReference != null)) {
                invocation.xlofns = methodReference;
            }
            return invocation;
        }
        
        /// <summary>
        /// Follows the same pattern as CreateInvocation: typed node first, then flags by the
        /// sentinel test and each non-null input copied in.
        /// </summary>
        public yexofa CreateConversion(yexoby flags, yexogo type, yexoew operand, yexohd conversion) {
            yexofa node = new yexofa(type);
            if ((flags != ((yexoby)(yexryu.qobowp(1))))) {
                node.lnpaqc = flags;
            }
            if ((operand != null)) {
                node.xlofnv = operand;
            }
            if ((conversion != null)) {
                node.fiolke = conversion;
            }
            return node;
        }
        
        /// <summary>
        /// A non-null dimensions array takes precedence and only its Length is stored; for new
        /// int[] {4, 5} that is 2. The size operand is used only when dimensions is null.
        /// </summary>
        public yexoeh CreateArrayCreation(yexoby flags, yexogo type, yexoew size, yexoew initializer, int[] dimensions) {
            yexoeh node = new yexoeh(type);
            if ((dimensions != null)) {
                node.egptlb = dimensions.Length;
            } else {
                node.egptlb = size;
            }
            if ((initializer != null)) {
                node.egptlc = initializer;
            }
            return node;
        }
        
        /// <summary>
        /// A fresh, empty yexohe is passed to CreateMethod, so name, signature and return type come
        /// from its defaults. The resulting method becomes the only input set on the delegate node.
        /// </summary>
        public yexofl CreateLambda(yexogo type, yexoew body) {
            yexohe info = new yexohe();
            yexofh method = this.CreateMethod(body, info);
            return this.CreateDelegate(type, null, null, method, null, null, null);
        }
        
        /// <summary>
        /// Each input that is null is skipped, so a call like the one in CreateLambda, which gives
        /// only the method, leaves every other member at the constructor's default.
        /// </summary>
        public yexofl CreateDelegate(yexogo type, yexoew target, yexoew receiver, yexofh method, yexohb property, yexoha first, yexoha second) {
            yexofl node = new yexofl(type);
            if ((method != null)) {
                node.hbrosv = method;
            }
            if ((target != null)) {
                node.hbrosv = target;
            }
            if ((receiver != null)) {
                node.xlofnu = receiver;
            }
            if ((property != null)) {
                node.hbrosv = property;
            }
            if ((first != null)) {
                node.hbrosv = first;
            }
            if ((second != null)) {
                node.hbrosv = second;
            }
            return node;
        }
        
        /// <summary>
        /// Unlike most factories here, flags and name are assigned unconditionally, even when flags
        /// equals the sentinel. The node's type comes from TypeSystem().fvevff().
        /// </summary>
        public yexofh CreateMethod(yexoby flags, yexoaj name, yexogp parameters, yexodu kind, yexogo returnType, yexode signature, yexoew body, yexocg delegateInfo) {
            yexofh method = new yexofh(this.TypeSystem().fvevff());
            method.lnpaqc = flags;
            method.Name = name;
            yexogp methodParameters = parameters;
            // A null parameter set is replaced with the result of the static yexodx.ztn(), so
            // ptmdcr is first given a non-null value.
            if ((methodParameters == null)) {
                methodParameters = yexodx.ztn();
            }
            method.ptmdcr = methodParameters;
            if ((kind != null)) {
                method.ptmdcr = kind;
            }
            if ((returnType != null)) {
                method.ptmdcr = returnType;
            }
            if ((signature != null)) {
                method.ptmdcr = signature;
            }
            if ((body != null)) {
                method.xlofnv = body;
            }
            if ((delegateInfo != null)) {
                method.ptmdcr = delegateInfo;
            }
            return method;
        }
        
        /// <summary>
        /// Derives every argument of the full overload from info. The name comes from the lvwtde
        /// owner, and is null when there is no owner. The signature comes from zvi, and kind comes
        /// from the signature or from a fixed value when the signature is null. Flags are fixed to
        /// the sentinel value.
        /// </summary>
        public yexofh CreateMethod(yexoew body, yexohe info) {
            // The cast to yexogy is needed to reach lvwtde. It throws InvalidCastException if info
            // is not a yexogy.
            yexods owner = ((yexogy)(info)).lvwtde;
            yexoaj name = ((owner == null) ? null : owner.yeyipv);
            yexode signature = info.zvi();
            // When info.zvh() is null, the return type falls back to TypeSystem().fvevfh(). Only
            // this fallback value goes into the yexocg built below.
            yexogo returnType = ((info.zvh() == null) 
                        ? this.TypeSystem().fvevfh() : info.zvh());
            yexodu kind = ((signature != null) ? signature.zsf() : ((yexodu)(yexryu.qobowp(12))));
            // The raw zvh() value, which may be null, is what is passed as the declared type. The
            // full overload then skips it when it is null.
            yexogb declaredType = info.zvh();
            // The yexocg pairs the name with a binder result from cebqnv, built from a one-element
            // array holding the return type computed above.
            return this.CreateMethod(((yexoby)(yexryu.qobowp(1))), name, info.lkfyyi, kind, declaredType, signature, body, new yexocg(this.Binder().cebqnv(yexryu.qobowp(0), new yexogo[] {
                            returnType}), name));
        }
        
        /// <summary>
        /// When the target exists and its lnpaqe is true, the value replaces whatever
        /// methodReference put in ilqfke, and qmhhvq is then called on the statement. That order
        /// matters, because the reference is written first and then overwritten.
        /// </summary>
        public yexofu CreateExpressionStatement(yexoew value, yexoew target, yexohf methodReference) {
            yexofu statement = new yexofu();
            if ((target != null)) {
                statement.ilqfkf = target;
            }
            if ((methodReference != null)) {
                statement.ilqfke = methodReference;
            }
            // The null check comes first, so lnpaqe is never read on a null target.
            if (((target != null) && target.lnpaqe)) {
                statement.ilqfke = value;
                statement.qmhhvq();
            }
            return statement;
        }
        
        /// <summary>
        /// Wraps the type in a type node with no type arguments, then uses the node-based overload.
        /// </summary>
        public yexoeo CreateCast(yexoby flags, yexogo type, yexoew operand) {
            return this.CreateCast(flags, this.CreateTypeNode(type, null), operand);
        }
        
        /// <summary>
        /// The type node is stored before the flags and the operand, and each of the three is
        /// copied only when present.
        /// </summary>
        public yexoeo CreateCast(yexoby flags, yexoep typeNode, yexoew operand) {
            yexoeo node = new yexoeo();
            if ((typeNode != null)) {
                node.wlitdm = typeNode;
            }
            if ((flags != ((yexoby)(yexryu.qobowp(1))))) {
                node.lnpaqc = flags;
            }
            if ((operand != null)) {
                node.wlitdm = operand;
            }
            return node;
        }
        
        /// <summary>
        /// The kind argument is not stored; only the flags and the operand reach the node.
        /// </summary>
        public yexofn CreateWrappedOperand(yexoby flags, yexodn kind, yexoew operand) {
            yexofn node = new yexofn();
            if ((flags != ((yexoby)(yexryu.qobowp(1))))) {
                node.lnpaqc = flags;
            }
            if ((operand != null)) {
                node.xlofnv = operand;
            }
            return node;
        }
        
        public yexoem CreateTypeExpression(yexogb type) {
            yexoem node = new yexoem(type);
            return node;
        }
        
        /// <summary>
        /// The node's type is whatever TypeSystem().fvevfe() returns at the time of the call.
        /// </summary>
        public yexoft CreateThisReference() {
            yexoft node = new yexoft(this.TypeSystem().fvevfe());
            return node;
        }
        
        /// <summary>
        /// The node's type is found by looking up the id from qobowp(453) with fvevfy, then calling
        /// ptkqbs on the result.
        /// </summary>
        public yexofc CreateSpecialReference(yexofg source) {
            return new yexofc(this.TypeSystem().fvevfy(((yexoan)((uint)yexryu.qobowp(453)))).ptkqbs());
        }
        
        public yexofi CreateMethodReference(yexohe info) {
            return this.CreateMethodReference(info.zvj(), info.zvh(), info.lkfyyi);
        }
        
        /// <summary>
        /// method.fohclh() chooses between the type ids from qobowp(462) and qobowp(463). The node
        /// then carries a yexohf that bundles the method, the type and the parameters.
        /// </summary>
        public yexofi CreateMethodReference(yexodf method, yexogb type, yexogp parameters) {
            yexoan typeId;
            if (method.fohclh()) {
                typeId = ((yexoan)((uint)yexryu.qobowp(462)));
            } else {
                typeId = ((yexoan)((uint)yexryu.qobowp(463)));
            }
            yexofi reference = new yexofi(this.TypeSystem().fvevfy(typeId).ptkqbs());
            reference.eitosp = new yexohf(method, type, parameters);
            return reference;
        }
        
        /// <summary>
        /// The node is typed by the id from qobowp(565) and holds a yexohb pairing the property
        /// with the given type.
        /// </summary>
        public yexofm CreatePropertyReference(yexodm property, yexogb type) {
            yexofm reference = new yexofm(this.TypeSystem().fvevfy(((yexoan)((uint)yexryu.qobowp(565)))).ptkqbs());
            reference.ulfxlv = new yexohb(property, type);
            return reference;
        }
        
        /// <summary>
        /// The member and the type go straight to the constructor, along with the type looked up by
        /// id qobowp(470).
        /// </summary>
        public yexofb CreateEventReference(yexoda member, yexogb type) {
            return new yexofb(member, type, this.TypeSystem().fvevfy(((yexoan)((uint)yexryu.qobowp(470)))).ptkqbs());
        }
        
        /// <summary>
        /// Builds a type node for the type, with no type arguments, and hands it to nbnihp.
        /// </summary>
        public yexofr CreateTypeOf(yexogo type) {
            return this.nbnihp(this.CreateTypeNode(type));
        }
        
        /// <summary>
        /// The invocation's xlofnu must be a yexoff list; otherwise the cast throws
        /// InvalidCastException. The first list element becomes the callee, and a yexofp wrapper is
        /// unwrapped to its peyang so that the call refers to the operand itself.
        /// </summary>
        public yexofv CreateIndirectCall(yexogo type, yexoew target, yexoen invocation) {
            yexofv call = new yexofv(type);
            yexoew callee = ((yexoff)(invocation.xlofnu)).voitqg;
            yexofp address = callee as yexofp;
            if ((address != null)) {
                callee = address.peyang;
            }
            // The flags are always set to the value from qobowp(1170). There is no sentinel test
            // here.
            call.lnpaqc = ((yexoby)(yexryu.qobowp(1170)));
            call.vwcshi = callee;
            call.vwcshh = target;
            call.vwcshh = invocation;
            return call;
        }
        
        /// <summary>
        /// Builds the same node as CreateIndirectCall and then calls qmhhvq on it.
        /// </summary>
        public yexofv CreateCheckedIndirectCall(yexogo type, yexoew target, yexoen invocation) {
            yexofv call = this.CreateIndirectCall(type, target, invocation);
            call.qmhhvq();
            return call;
        }
        
        /// <summary>
        /// The result type is the left operand's type when pgfgre accepts id qobowp(35); otherwise
        /// the right operand's type is used. Both operands must be non-null, because xxdtgz is read
        /// from both.
        /// </summary>
        public yexoes CreateConcatenation(yexoew left, yexoew right) {
            yexogo type = left.xxdtgz;
            if ((!type.pgfgre(((yexoan)((uint)yexryu.qobowp(35)))))) {
                type = right.xxdtgz;
            }
            yexoes node = new yexoes(type);
            node.tdfevx = right;
            node.tdfevw = left;
            return node;
        }
        
        /// <summary>
        /// Typed by the same id, qobowp(35), that CreateConcatenation tests for, looked up through
        /// fvevfx. The string is wrapped by yexoax.xvsyjj.
        /// </summary>
        public yexoeu CreateStringLiteral(string value) {
            return this.CreateConstant(this.TypeSystem().fvevfx(((yexoan)(yexryu.qobowp(35)))).ptkqbs(), yexoax.xvsyjj(value));
        }
        
        /// <summary>
        /// Both branches are assigned even when null. Only the flags go through the sentinel test.
        /// </summary>
        public yexoer CreateConditional(yexoby flags, yexogo type, yexoew whenTrue, yexoew whenFalse) {
            yexoer node = new yexoer(type);
            if ((flags != ((yexoby)(yexryu.qobowp(1))))) {
                node.lnpaqc = flags;
            }
            node.oltlly = whenTrue;
            node.oltllz = whenFalse;
            return node;
        }
        
        /// <summary>
        /// Builds a type node from the type, then goes through the private overloads with no source
        /// node.
        /// </summary>
        public yexoew CreateDefaultValue(yexogo type) {
            yexoep typeNode = this.CreateTypeNode(type);
            return this.CreateDefaultValue(typeNode);
        }
        
        private yexoew CreateDefaultValue(yexoep typeNode) {
            return this.CreateDefaultValue(typeNode, null, (yexryu.qobowp(1) != 0));
        }
        
        /// <summary>
        /// Chooses the result in three ways. When pgfgqy is true, the value is a constant made from
        /// Activator.CreateInstance on type.ryuqvz. Some switch cases also give a constant or a
        /// cast of null. All other cases get a yexofy node that records the source and the
        /// isExplicit value.
        /// </summary>
        private yexoew CreateDefaultValue(yexoep typeNode, yexoew source, bool isExplicit) {
            yexogo type = typeNode.xxdtgz;
            bool markInvalid = (yexryu.qobowp(1) != 0);
            if (type.pgfgqy()) {
                return this.CreateConstant(type, yexoax.zpb(Activator.CreateInstance(type.ryuqvz)));
            }
            // The switch value is pgfgqh() minus qobowp(0). For example, if pgfgqh() gives
            // qobowp(0) + 5, case 5 is taken and a constant is built from pgfgqi().
            switch ((((int)(type.pgfgqh())) - yexryu.qobowp(0))) {
                case 12:
                    yexogo nullType = this.TypeSystem().fvevfc();
                    // When the type's kind matches the kind of the type used by CreateNullLiteral,
                    // the result is a constant; otherwise it is a cast of a null literal to the
                    // requested type node.
                    if ((nullType.pgfgqh() == type.pgfgqh())) {
                        return this.CreateConstant(type, yexoax.zpa(((yexoaw)(yexryu.qobowp(2)))));
                    }
                    return this.CreateCast(((yexoby)(yexryu.qobowp(1))), typeNode, this.CreateNullLiteral());
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    return this.CreateConstant(type, yexoax.zpa(type.pgfgqi()));
                case 11:
                    // Case 11 gives a constant only when pgfgre accepts id qobowp(9); otherwise it
                    // falls through to the yexofy node.
                    if (type.pgfgre(((yexoan)((uint)yexryu.qobowp(9))))) {
                        return this.CreateConstant(type, yexoax.zpa(type.pgfgqi()));
                    }
                    break;
                case 13:
                    break;
                default:
                    // Only kinds outside 0–13 replace markInvalid, giving it the value from
                    // qobowp(0); cases 11 and 13 keep its starting value.
                    markInvalid = (yexryu.qobowp(0) != 0);
                    break;
            }
            yexofy defaultValue = new yexofy(type);
            defaultValue.niygxs = source;
            defaultValue.niygxr = isExplicit;
            // qmhhvq is called only while markInvalid still holds the value it was given from
            // qobowp(1).
            if (markInvalid) {
                defaultValue.qmhhvq();
            }
            return defaultValue;
        }
        
        /// <summary>
        /// Builds a typed constant node, then stores the value in it.
        /// </summary>
        public yexoeu CreateConstant(yexogo type, yexoax value) {
            yexoeu constant = this.CreateConstantNode(type);
            constant.yetdjb = value;
            return constant;
        }
        
        private yexoeu CreateConstantNode(yexogo type) {
            return new yexoeu(type);
        }
        
        /// <summary>
        /// Typed by id qobowp(3) through fvevfx, with the int wrapped by yexoax.xvsyjj.
        /// </summary>
        public yexoeu CreateIntLiteral(int value) {
            return this.CreateConstant(this.TypeSystem().fvevfx(((yexoan)(yexryu.qobowp(3)))).ptkqbs(), yexoax.xvsyjj(value));
        }
        
        /// <summary>
        /// Same as CreateIntLiteral, but with type id qobowp(12).
        /// </summary>
        public yexoeu CreateBoolLiteral(bool value) {
            return this.CreateConstant(this.TypeSystem().fvevfx(((yexoan)(yexryu.qobowp(12)))).ptkqbs(), yexoax.xvsyjj(value));
        }
        
        public yexoel CreateOperandWrapper(yexofo operand, yexodn kind) {
            yexoel node = new yexoel();
            if ((operand != null)) {
                node.yvayvu = operand;
            }
            if ((kind != null)) {
                node.yvayvu = kind;
            }
            return node;
        }
        
        /// <summary>
        /// When the left type exists and pgfgpj is true, the result type is pgfgox().crgmxe(). A
        /// null left type falls back to id qobowp(3). Any other left type is used as it is. The
        /// left operand itself must be non-null.
        /// </summary>
        public yexoeg CreateNullCoalescing(yexoew left, yexoew right) {
            yexogo type = left.xxdtgz;
            if (((type != null) 
                        && type.pgfgpj())) {
                type = type.pgfgox().crgmxe();
            } else if ((type == null)) {
                type = this.TypeSystem().fvevfx(((yexoan)((uint)yexryu.qobowp(3)))).ptkqbs();
            }
            yexoeg node = new yexoeg(type);
            node.qkeqfv = left;
            node.qkeqfw = right;
            return node;
        }
        
        /// <summary>
        /// Operands are copied only when non-null. The flags are then always overwritten with the
        /// value from qobowp(0), whatever the constructor set.
        /// </summary>
        public yexoek CreateBinary(yexobu operatorKind, yexogo type, yexoew left, yexoew right) {
            yexoek node = new yexoek(operatorKind, type);
            if ((left != null)) {
                node.ghigek = left;
            }
            if ((right != null)) {
                node.ghigel = right;
            }
            node.lnpaqc = ((yexoby)(yexryu.qobowp(0)));
            return node;
        }
        
        public yexofs CreateUnary(yexobu operatorKind, yexogo type, yexoew operand) {
            yexofs node = new yexofs(operatorKind, type);
            node.kpwfue = operand;
            return node;
        }
        
        /// <summary>
        /// yexobv.uqpnia decides the shape. When it is true, a unary node is built from the left
        /// operand only, and right is not used.
        /// </summary>
        public yexoey CreateOperator(yexobu operatorKind, yexogo type, yexoew left, yexoew right) {
            if ((!yexobv.uqpnia(operatorKind))) {
                return this.CreateBinary(operatorKind, type, left, right);
            } else {
                return this.CreateUnary(operatorKind, type, left);
            }
        }
        
        /// <summary>
        /// Like CreateBinary, but it also records the method and the info in bgxnnd. When the
        /// method's lnpaqe is true, qmhhvq is called after the flags reset.
        /// </summary>
        public yexoek CreateUserDefinedBinary(yexobu operatorKind, yexogo type, yexoew left, yexoew right, yexoew method, yexohe info) {
            yexoek node = new yexoek(operatorKind, type);
            if ((left != null)) {
                node.ghigek = left;
            }
            if ((right != null)) {
                node.ghigel = right;
            }
            if ((method != null)) {
                node.bgxnnd = method;
            }
            if ((info != null)) {
                node.bgxnnd = info;
            }
            node.lnpaqc = ((yexoby)(yexryu.qobowp(0)));
            if (((method != null) && method.lnpaqe)) {
                node.qmhhvq();
            }
            return node;
        }
        
        /// <summary>
        /// The call is dereferenced with no null check, so a null call throws
        /// NullReferenceException. When its lnpaqe is true, the call replaces info in bgxnnd and
        /// qmhhvq is called.
        /// </summary>
        public yexofs CreateUserDefinedUnary(yexobu operatorKind, yexogo type, yexoew operand, yexoen call, yexohe info) {
            yexofs node = new yexofs(operatorKind, type);
            if ((operand != null)) {
                node.kpwfue = operand;
            }
            node.bgxnnd = info;
            if (call.lnpaqe) {
                node.bgxnnd = call;
                node.qmhhvq();
            }
            return node;
        }
        
        /// <summary>
        /// The operator kind is fixed to the value from qobowp(974) and the type is taken from the
        /// operand, which must be non-null. The given flags are ORed into the node's flags rather
        /// than replacing them.
        /// </summary>
        public yexofs CreateFlaggedUnary(yexoby flags, yexoew operand) {
            yexofs node = this.CreateUnary(((yexobu)(yexryu.qobowp(974))), operand.xxdtgz, operand);
            node.lnpaqc = (((yexoew)(node)).lnpaqc | flags);
            return node;
        }
        
        /// <summary>
        /// The operator kind is qobowp(285), and the result type is taken from the right operand.
        /// </summary>
        public yexoek CreateBinaryOfRightType(yexoew left, yexoew right) {
            return this.CreateBinary(((yexobu)(yexryu.qobowp(285))), right.xxdtgz, left, right);
        }
        
        /// <summary>
        /// The operator kind is qobowp(287), and the result type is taken from the left operand.
        /// </summary>
        public yexoek CreateBinaryOfLeftType(yexoew left, yexoew right) {
            return this.CreateBinary(((yexobu)(yexryu.qobowp(287))), left.xxdtgz, left, right);
        }
        
        public yexoej CreateSequence(yexoew first, yexoew second) {
            yexoej node = new yexoej();
            if ((first != null)) {
                node.kqfjmz = first;
            }
            if ((second != null)) {
                node.kqfjna = second;
            }
            // Once both parts are set, flags still equal to the sentinel are replaced with the
            // value from qobowp(1170), the same value CreateIndirectCall uses.
            if ((node.lnpaqc == ((yexoby)(yexryu.qobowp(1))))) {
                node.lnpaqc = ((yexoby)(yexryu.qobowp(1170)));
            }
            return node;
        }
        
        public yexofk CreateNamedArgument(yexoaj name, yexoew value) {
            yexofk argument = new yexofk();
            if ((name != null)) {
                argument.Name = name;
            }
            if ((value != null)) {
                argument.ukskou = value;
            }
            return argument;
        }
        
        /// <summary>
        /// The flags are always set to the value from qobowp(1176). CreateReference returns this
        /// same node.
        /// </summary>
        public yexofp CreateAddressOf(yexodn kind, yexoew operand) {
            yexofp node = new yexofp();
            node.lnpaqc = ((yexoby)(yexryu.qobowp(1176)));
            if ((operand != null)) {
                node.peyang = operand;
            }
            return node;
        }
        
        public yexofp CreateReference(yexodn kind, yexoew operand) {
            yexofp node = this.CreateAddressOf(kind, operand);
            return node;
        }
        
        /// <summary>
        /// The operands are the wrapped operand and the address node itself, and the result type is
        /// the address's type. uuvefw is called after the flags reset inside CreateBinary.
        /// </summary>
        public yexoek CreateAddressOperation(yexofp address) {
            yexoek node = this.CreateBinary(((yexobu)(yexryu.qobowp(302))), address.xxdtgz, address.peyang, address);
            node.uuvefw();
            return node;
        }
        
        /// <summary>
        /// Typed by TypeSystem().fvevfc(), the type that CreateDefaultValue compares in case 12,
        /// and holds default(yexoax).
        /// </summary>
        public yexoeu CreateNullLiteral() {
            return this.CreateConstant(this.TypeSystem().fvevfc(), default(yexoax));
        }
        
        /// <summary>
        /// Adds an item to a list kept as a head and tail pair. A null item changes nothing, and an
        /// empty list makes the item both head and tail. When head's flags differ from qobowp(9),
        /// head and the item are wrapped in one new list node that becomes both head and tail.
        /// </summary>
        public void Append(yexoew item, ref yexoew head, ref yexoew tail) {
            if ((item == null)) {
                return;
            }
            if ((head == null)) {
                head = item;
                tail = item;
                return;
            }
            if ((((int)(head.lnpaqc)) != yexryu.qobowp(9))) {
                head = this.CreateList(head, item);
                tail = head;
                return;
            }
            // On this path the tail must be a yexoff; otherwise the cast throws
            // InvalidCastException. Its rest is replaced by a new pair of the old rest and the
            // item, and the tail moves to that new pair, so head is left unchanged.
            yexoff last = ((yexoff)(tail));
            last.voitqh = this.CreateList(last.voitqh, item);
            tail = last.voitqh;
        }
        
        /// <summary>
        /// A null first or rest leaves that slot at its default.
        /// </summary>
        public yexoff CreateList(yexoew first, yexoew rest) {
            yexoff list = new yexoff();
            if ((first != null)) {
                list.voitqg = first;
            }
            if ((rest != null)) {
                list.voitqh = rest;
            }
            return list;
        }
        
        /// <summary>
        /// Nests to the right: for a, b and c the result is list(a, list(b, c)).
        /// </summary>
        public yexoff CreateList(yexoew first, yexoew second, yexoew third) {
            return this.CreateList(first, this.CreateList(second, third));
        }
        
        /// <summary>
        /// Gives list(a, list(b, list(c, d))), so the last two items share the innermost node.
        /// </summary>
        public yexoff CreateList(yexoew first, yexoew second, yexoew third, yexoew fourth) {
            return this.CreateList(first, this.CreateList(second, this.CreateList(third, fourth)));
        }
        
        public yexofq CreateTypeArguments(yexogp parameters, yexoew arguments) {
            yexofq node = new yexofq();
            node.hnxavt = arguments;
            return node;
        }
        
        public yexoep CreateTypeNode(yexogo type, yexofq typeArguments) {
            yexoep node = new yexoep(type);
            return node;
        }
        
        /// <summary>
        /// Passes null type arguments to the two-argument overload.
        /// </summary>
        public yexoep CreateTypeNode(yexogo type) {
            return this.CreateTypeNode(type, null);
        }
    }
}
