/*
 * Rewrites a matched call to a writer's write method into an output syntax tree by trying a fixed
 * series of argument patterns against the call expression. apply binds the call through
 * MUtils.mmpat and passes the resulting environment to rewrite, which runs each matcher from an
 * empty frame. A matcher returns KStream.theEmptyStream on failure, or a frame binding some of
 * target, targetType, buffer, offset, length and value. Matchers are built from a functor check,
 * per-argument bind steps and filter steps that evaluate an isOfType test with the candidate frame
 * adjoined; multi-step matches chain through flatmap with GenericInternalFunction, whose integer
 * label is dispatched back into call. The first frame of the winning pattern is adjoined to the
 * environment, and its bindings are spliced into a template built from functions looked up by
 * symbol: an invocation on the target for targeted calls, or a methodReference with a typed
 * parameter list for untargeted calls.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps.JavaIo;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// apply is the entry point; every other member is reached from rewrite, and call is the
    /// continuation dispatcher for the labels 0 to 18 that the matchers attach to
    /// GenericInternalFunction.
    /// </summary>
    public class java_io_OutputStreamWriter_write : ClosureAtom
    {
        /// <summary>
        /// The environment given here is kept by the ClosureAtom base, and apply reads it as the
        /// field env, since apply has no environment parameter of its own.
        /// </summary>
        public java_io_OutputStreamWriter_write(Environment env) : base(env) { }

        /// <summary>
        /// exp is not used; the call's operands come in args and are bound by pattern before any
        /// rewriting happens.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Binds args against the pattern named by Symbols.java_io_OutputStreamWriter_write in
            // the closure's environment; rewrite depends on that symbol being bound in the
            // returned environment.
            Environment callEnv = MUtils.mmpat(Symbols.java_io_OutputStreamWriter_write, args, env);
            // The new call environment is passed on, so the env parameter in rewrite shadows the
            // closure's field from here on.
            return rewrite(callEnv, globals);
        }
        /// <summary>
        /// Returns the rewritten tree for the first pattern that matches, Compound.nil when only
        /// the catch-all matches, and Globals.FALSE if even matchAny reports failure.
        /// </summary>
        public Flowable rewrite(Environment env, Globals globals)
        {
            // getHead takes the first element bound to the symbol; that single expression is what
            // every matcher below inspects.
            Sexp x = env.lookupVariable(Symbols.java_io_OutputStreamWriter_write).getHead();
            // Holds the result of the matcher assigned inside the last condition evaluated; each
            // branch body reads it only after a test has shown it is not the empty stream.
            Flowable rsexp = null;
            // Every matcher starts from this empty frame; rewrite never reassigns the variable, so
            // each pattern is tried from the same start.
            Frame cframe = PairFrame.nil;
            // The patterns are tried in a fixed order and the first one that yields a frame wins.
            // The targeted and own three-argument chars patterns come before the string patterns
            // and never test the buffer's type, so each is tried only when its string pattern
            // fails. Any change to the order, or to the buffer tests, changes which output a
            // three-argument call gets.
            if (ReferenceEquals(matchTargetString(x, cframe, env, globals), KStream.theEmptyStream) && !ReferenceEquals(rsexp = matchTargetChars(x, cframe, env, globals), KStream.theEmptyStream))
            {
                // Adjoining the frame lets the lookups of target, buffer, offset and length below
                // find the values the pattern bound; only the first frame of the match is used.
                env = env.adjoin((Frame)rsexp.getHead());
                // Builds target.write(buffer, offset, length): a memberAccess of the write name on
                // the target expression, invoked with an argumentList of three expression nodes,
                // with no casts around offset or length.
                return env.lookupVariable(Symbols.invocation).apply(env.lookupVariable(Symbols.memberAccess).apply(env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.target).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.writeMethodName).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.argumentList).apply(env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.buffer).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.offset).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.length).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else if (ReferenceEquals(matchOwnString(x, cframe, env, globals), KStream.theEmptyStream) && !ReferenceEquals(rsexp = matchOwnChars(x, cframe, env, globals), KStream.theEmptyStream))
            {
                // Reached for an untargeted three-argument call whose buffer failed the string
                // type test but whose offset and length pass the int test; for example (b, o, n)
                // with b not of the source string type lands here.
                env = env.adjoin((Frame)rsexp.getHead());
                // Builds a methodReference flagged FALSE on the enclosing namespace, type name and
                // type arguments, named write, with parameters buffer as a char array of arrayRank
                // and offset and length of targetIntType, returning void; each parameter
                // expression comes from MUtils.theexecuting with a translate form over the bound
                // argument.
                return env.lookupVariable(Symbols.methodReference).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Symbols.typeReference).apply(env.lookupVariable(Symbols.enclosingNamespace).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.enclosingTypeName).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.enclosingTypeArguments).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.writeMethodName).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterList).apply(env.lookupVariable(Symbols.parameter).apply(env.lookupVariable(Symbols.parameterModifiers).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterExpression).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.translate, (Compound)Compound.nil), env.lookupVariable(Symbols.buffer)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.arrayType).apply(env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.charTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.arrayRank).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameter).apply(env.lookupVariable(Symbols.parameterModifiers).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterExpression).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.translate, (Compound)Compound.nil), env.lookupVariable(Symbols.offset)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.targetIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameter).apply(env.lookupVariable(Symbols.parameterModifiers).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterExpression).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.translate, (Compound)Compound.nil), env.lookupVariable(Symbols.length)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.targetIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.voidTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            }
            else if (!ReferenceEquals(rsexp = matchTargetString(x, cframe, env, globals), KStream.theEmptyStream))
            {
                // Re-runs matchTargetString instead of reusing the result computed in the first
                // condition, so the string matcher may be evaluated twice for one targeted call.
                env = env.adjoin((Frame)rsexp.getHead());
                // Builds target.write(buffer, (int)offset, (int)length), wrapping offset and
                // length in cast nodes on typeNamed of intTypeName; the chars branch above emits
                // the same call without the casts.
                return env.lookupVariable(Symbols.invocation).apply(env.lookupVariable(Symbols.memberAccess).apply(env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.target).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.writeMethodName).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.argumentList).apply(env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.buffer).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.cast).apply(env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.intTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.offset).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.cast).apply(env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.intTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.length).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else if (!ReferenceEquals(rsexp = matchOwnString(x, cframe, env, globals), KStream.theEmptyStream))
            {
                // For example an untargeted call (s, 0, n) whose s passes the source string test
                // and whose 0 and n pass the int test reaches this branch.
                env = env.adjoin((Frame)rsexp.getHead());
                // Same shape as the untargeted chars reference but flagged TRUE, with the buffer
                // parameter typed by stringTypeName and offset and length typed by typeNamed of
                // intTypeName rather than targetIntType.
                return env.lookupVariable(Symbols.methodReference).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(Symbols.typeReference).apply(env.lookupVariable(Symbols.enclosingNamespace).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.enclosingTypeName).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.enclosingTypeArguments).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.writeMethodName).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterList).apply(env.lookupVariable(Symbols.parameter).apply(env.lookupVariable(Symbols.parameterModifiers).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterExpression).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.translate, (Compound)Compound.nil), env.lookupVariable(Symbols.buffer)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.stringTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameter).apply(env.lookupVariable(Symbols.parameterModifiers).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterExpression).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.translate, (Compound)Compound.nil), env.lookupVariable(Symbols.offset)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.intTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameter).apply(env.lookupVariable(Symbols.parameterModifiers).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterExpression).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.translate, (Compound)Compound.nil), env.lookupVariable(Symbols.length)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.intTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.voidTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            }
            else if (!ReferenceEquals(rsexp = matchTargetSingle(x, cframe, env, globals), KStream.theEmptyStream))
            {
                // Reached for a targeted call with exactly one argument, whatever its type, since
                // neither single pattern tests the value.
                env = env.adjoin((Frame)rsexp.getHead());
                // Builds target.write((char)value): the single argument is wrapped in a cast node
                // on typeNamed of charTypeName.
                return env.lookupVariable(Symbols.invocation).apply(env.lookupVariable(Symbols.memberAccess).apply(env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.target).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.writeMethodName).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.argumentList).apply(env.lookupVariable(Symbols.cast).apply(env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.charTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.expression).apply(env.lookupVariable(Symbols.value).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else if (!ReferenceEquals(rsexp = matchOwnSingle(x, cframe, env, globals), KStream.theEmptyStream))
            {
                // Reached for an untargeted call with exactly one argument.
                env = env.adjoin((Frame)rsexp.getHead());
                // Builds a methodReference flagged TRUE with one parameter, the translated value
                // typed by targetObjectType, returning void.
                return env.lookupVariable(Symbols.methodReference).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(Symbols.typeReference).apply(env.lookupVariable(Symbols.enclosingNamespace).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.enclosingTypeName).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.enclosingTypeArguments).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.writeMethodName).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterList).apply(env.lookupVariable(Symbols.parameter).apply(env.lookupVariable(Symbols.parameterModifiers).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.parameterExpression).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.translate, (Compound)Compound.nil), env.lookupVariable(Symbols.value)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.targetObjectType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.typeNamed).apply(((Sexp)Literals.voidTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            }
            else if (!ReferenceEquals(rsexp = matchAny(x, cframe, env, globals), KStream.theEmptyStream))
            {
                // matchAny binds nothing, so this adjoin adds no usable variables.
                env = env.adjoin((Frame)rsexp.getHead());
                // Any call that no earlier pattern accepted yields the empty list rather than a
                // rewritten tree.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression and returns the frame it was given, adding no bindings.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Matches an untargeted call with exactly one argument and binds that argument as value.
        /// </summary>
        public Flowable matchOwnSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the expression is not headed by the
            // given functor; otherwise exp is reassigned to its result, whose cdr is taken as the
            // argument list.
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.untargetedCall), null))
                return matchOwnSingleValue(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a list of exactly one element: (v) binds value to v, while () and (a b) both
        /// fail.
        /// </summary>
        public Flowable matchOwnSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-nil list whose cdr is nil has exactly one element; no type test is made on
            // that element.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.value, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a targeted call whose operands are a typed target followed by exactly one
        /// argument.
        /// </summary>
        public Flowable matchTargetSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.targetedCall), null))
                return matchTargetSingleArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first operand must be the typed target; the remaining operands go to the value step.
        /// </summary>
        public Flowable matchTargetSingleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // A match yields a frame holding target and targetType, or the empty stream.
                Flowable matchresult = matchTargetSingleObject(exp.car, cframe, env, globals);
                // flatmap calls label 18 for each frame, which runs matchTargetSingleValue on the
                // saved remaining operands with that frame; an empty stream from the target step
                // ends the match.
                return matchresult.flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same exactly-one-element rule as matchOwnSingleValue, applied to the arguments after the
        /// target.
        /// </summary>
        public Flowable matchTargetSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.value, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The target must be headed by the typedExpression functor; its operands are handed to the
        /// bind step.
        /// </summary>
        public Flowable matchTargetSingleObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.typedExpression), null))
                return bindTargetSingleObject(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds target and targetType from a typed expression's two operands.
        /// </summary>
        public Flowable bindTargetSingleObject(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required: (w T) binds target to w and targetType to T,
            // while one or three operands fail.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.target, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.targetType, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an untargeted call of exactly three arguments whose buffer is of the source
        /// string type and whose offset and length are of the source int type.
        /// </summary>
        public Flowable matchOwnString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.untargetedCall), null))
                return matchOwnStringArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails before anything is bound.
        /// </summary>
        public Flowable matchOwnStringArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The buffer is bound first and then filtered, because the filter's test reads the
                // buffer binding from the frame.
                Flowable matchresult = filterOwnStringBuffer(bindOwnStringBuffer(exp.car, cframe, env, globals), env, globals);
                // Surviving frames continue at label 17, which runs matchOwnStringOffset on the
                // remaining arguments.
                return matchresult.flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds and tests the second argument as offset, then continues at label 16 with what
        /// remains.
        /// </summary>
        public Flowable matchOwnStringOffset(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matchresult = filterOwnStringOffset(bindOwnStringOffset(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The length must be the last argument, so the full call must have exactly three
        /// arguments.
        /// </summary>
        public Flowable matchOwnStringLength(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-nil list whose cdr is nil holds exactly the length argument; anything longer
            // or empty fails.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return filterOwnStringLength(bindOwnStringLength(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keeps the candidate frame only where testOwnStringLength does not answer FALSE; every
        /// filter in this class follows this same shape with its own test and label.
        /// </summary>
        public Flowable filterOwnStringLength(Flowable matchresult, Environment env, Globals globals)
        {
            // An already failed bind step short-circuits before any test is evaluated.
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            // The test runs in env with the candidate frame adjoined, so it sees the length just
            // bound; env itself is left unchanged for later steps.
            Flowable result = testOwnStringLength(env.adjoin((Frame)matchresult), globals);
            // A test that yields no results rejects the candidate.
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            // A singleton result is decided directly: the FALSE object drops the frame, any other
            // value keeps it.
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            // For a longer result, flatmap calls label 15 once per element and emits the frame for
            // each element that is not FALSE, so three elements with two non-FALSE ones yield the
            // frame twice.
            return result.flatmap(new GenericInternalFunction(this, 15, new object[] { matchresult }));
        }
        /// <summary>
        /// Applies isOfType to the bound length and to the type returned by sourceIntType called
        /// with no arguments.
        /// </summary>
        public Flowable testOwnStringLength(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.length).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        /// <summary>
        /// Binds without checking; the check happens in the filter that wraps this call.
        /// </summary>
        public Flowable bindOwnStringLength(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.length, exp));
            return cframe;
        }
        /// <summary>
        /// Keeps the frame where the offset test is not FALSE; multi-element results go through
        /// label 14.
        /// </summary>
        public Flowable filterOwnStringOffset(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testOwnStringOffset(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
        }
        /// <summary>
        /// Applies isOfType to the bound offset and the type returned by sourceIntType.
        /// </summary>
        public Flowable testOwnStringOffset(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.offset).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindOwnStringOffset(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.offset, exp));
            return cframe;
        }
        /// <summary>
        /// Keeps the frame where the buffer test is not FALSE; multi-element results go through
        /// label 13.
        /// </summary>
        public Flowable filterOwnStringBuffer(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testOwnStringBuffer(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
        }
        /// <summary>
        /// Tests the buffer against sourceType applied to sourceStringTypeName; this test is what
        /// separates the string patterns from the chars patterns in rewrite.
        /// </summary>
        public Flowable testOwnStringBuffer(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.buffer).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceType).apply(((Sexp)Literals.sourceStringTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindOwnStringBuffer(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.buffer, exp));
            return cframe;
        }
        /// <summary>
        /// Matches a targeted call whose typed target is followed by exactly three arguments: a
        /// source string buffer and source int offset and length.
        /// </summary>
        public Flowable matchTargetString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.targetedCall), null))
                return matchTargetStringArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first operand must be a typed target; surviving frames continue at label 12, the
        /// buffer step.
        /// </summary>
        public Flowable matchTargetStringArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matchresult = matchTargetStringObject(exp.car, cframe, env, globals);
                // The saved state holds the remaining operands, env and globals, which call
                // unpacks in that order.
                return matchresult.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds and tests the first argument after the target as buffer, then continues at label
        /// 11 with the rest.
        /// </summary>
        public Flowable matchTargetStringBuffer(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matchresult = filterTargetStringBuffer(bindTargetStringBuffer(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds and tests the offset, then continues at label 10 with the rest.
        /// </summary>
        public Flowable matchTargetStringOffset(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matchresult = filterTargetStringOffset(bindTargetStringOffset(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument, the length, may remain; this fixes the argument count after the
        /// target at three.
        /// </summary>
        public Flowable matchTargetStringLength(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return filterTargetStringLength(bindTargetStringLength(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keeps the frame where the length test is not FALSE; multi-element results go through
        /// label 9.
        /// </summary>
        public Flowable filterTargetStringLength(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testTargetStringLength(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
        }
        /// <summary>
        /// Same int test as the untargeted string pattern applies to the length.
        /// </summary>
        public Flowable testTargetStringLength(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.length).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindTargetStringLength(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.length, exp));
            return cframe;
        }
        /// <summary>
        /// Keeps the frame where the offset test is not FALSE; multi-element results go through
        /// label 8.
        /// </summary>
        public Flowable filterTargetStringOffset(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testTargetStringOffset(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
        }
        /// <summary>
        /// Applies isOfType to the bound offset and the type from sourceIntType.
        /// </summary>
        public Flowable testTargetStringOffset(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.offset).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindTargetStringOffset(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.offset, exp));
            return cframe;
        }
        /// <summary>
        /// Keeps the frame where the buffer test is not FALSE; multi-element results go through
        /// label 7.
        /// </summary>
        public Flowable filterTargetStringBuffer(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testTargetStringBuffer(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
        }
        /// <summary>
        /// Same source string type test as testOwnStringBuffer, so a buffer that fails here also
        /// fails the untargeted string pattern.
        /// </summary>
        public Flowable testTargetStringBuffer(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.buffer).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceType).apply(((Sexp)Literals.sourceStringTypeName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindTargetStringBuffer(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.buffer, exp));
            return cframe;
        }
        /// <summary>
        /// The target must be headed by typedExpression; otherwise the whole targeted string match
        /// fails.
        /// </summary>
        public Flowable matchTargetStringObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.typedExpression), null))
                return bindTargetStringObject(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two operands: the first becomes target and the second targetType.
        /// </summary>
        public Flowable bindTargetStringObject(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.target, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.targetType, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an untargeted call of exactly three arguments whose offset and length are of the
        /// source int type; the buffer is not tested.
        /// </summary>
        public Flowable matchOwnChars(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.untargetedCall), null))
                return matchOwnCharsArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// With no buffer test, this pattern also accepts string buffers, so rewrite only lets it
        /// win after matchOwnString has failed.
        /// </summary>
        public Flowable matchOwnCharsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The first argument is bound as buffer directly, without a filter.
                cframe = cframe.addBinding(new Binding(Symbols.buffer, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // A second argument is required; it is bound as offset, filtered, and the frames
            // continue at label 6 with the rest.
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matchresult = filterOwnCharsOffset(bindOwnCharsOffset(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument, the length, may remain, fixing the total at three.
        /// </summary>
        public Flowable matchOwnCharsLength(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return filterOwnCharsLength(bindOwnCharsLength(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keeps the frame where the length test is not FALSE; multi-element results go through
        /// label 5.
        /// </summary>
        public Flowable filterOwnCharsLength(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testOwnCharsLength(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
        }
        /// <summary>
        /// Applies isOfType to the bound length and the type from sourceIntType.
        /// </summary>
        public Flowable testOwnCharsLength(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.length).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindOwnCharsLength(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.length, exp));
            return cframe;
        }
        /// <summary>
        /// Keeps the frame where the offset test is not FALSE; multi-element results go through
        /// label 4.
        /// </summary>
        public Flowable filterOwnCharsOffset(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testOwnCharsOffset(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
        }
        /// <summary>
        /// Applies isOfType to the bound offset and the type from sourceIntType.
        /// </summary>
        public Flowable testOwnCharsOffset(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.offset).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindOwnCharsOffset(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.offset, exp));
            return cframe;
        }
        /// <summary>
        /// Matches a targeted call with a typed target and exactly three arguments whose offset and
        /// length are of the source int type; the buffer is not tested.
        /// </summary>
        public Flowable matchTargetChars(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.targetedCall), null))
                return matchTargetCharsArgs(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The typed target is matched first; its frames continue at label 3, the buffer step.
        /// </summary>
        public Flowable matchTargetCharsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matchresult = matchTargetCharsObject(exp.car, cframe, env, globals);
                // State carries the operands after the target, so the buffer step starts at the
                // first real argument.
                return matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the buffer unchecked, then requires and filters an offset before moving to the
        /// length.
        /// </summary>
        public Flowable matchTargetCharsBuffer(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // As with matchOwnCharsArgs, the buffer type is left untested, so rewrite tries
                // this only after matchTargetString has failed.
                cframe = cframe.addBinding(new Binding(Symbols.buffer, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // A missing offset fails the match; otherwise the filtered frames continue at label 2
            // with the rest.
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matchresult = filterTargetCharsOffset(bindTargetCharsOffset(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument, the length, may remain.
        /// </summary>
        public Flowable matchTargetCharsLength(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
                return filterTargetCharsLength(bindTargetCharsLength(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keeps the frame where the length test is not FALSE; multi-element results go through
        /// label 1.
        /// </summary>
        public Flowable filterTargetCharsLength(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testTargetCharsLength(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
        }
        /// <summary>
        /// Applies isOfType to the bound length and the type from sourceIntType.
        /// </summary>
        public Flowable testTargetCharsLength(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.length).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindTargetCharsLength(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.length, exp));
            return cframe;
        }
        /// <summary>
        /// Keeps the frame where the offset test is not FALSE; multi-element results go through
        /// label 0.
        /// </summary>
        public Flowable filterTargetCharsOffset(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
            Flowable result = testTargetCharsOffset(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) return KStream.theEmptyStream;
            if (result.isSingletonStream()) return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            return result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
        }
        /// <summary>
        /// Applies isOfType to the bound offset and the type from sourceIntType.
        /// </summary>
        public Flowable testTargetCharsOffset(Environment env, Globals globals) => env.lookupVariable(Symbols.isOfType).apply(env.lookupVariable(Symbols.offset).cross(Compound.consFunc, env.lookupVariable(Symbols.sourceIntType).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        public Flowable bindTargetCharsOffset(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.offset, exp));
            return cframe;
        }
        /// <summary>
        /// The target must be headed by typedExpression; otherwise the targeted chars match fails.
        /// </summary>
        public Flowable matchTargetCharsObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.typedExpression), null))
                return bindTargetCharsObject(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two operands: the first becomes target and the second targetType.
        /// </summary>
        public Flowable bindTargetCharsObject(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.target, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.targetType, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects built above; the label
        /// fixed when each was created picks the case, state is its saved array and arg is one
        /// element of the stream being flatmapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                // Filter labels: state[0] is the candidate frame and arg is one element of a type
                // test result.
                case 0:
                case 1:
                case 4:
                case 5:
                case 7:
                case 8:
                case 9:
                case 13:
                case 14:
                case 15:
                    // Any element other than FALSE keeps the saved frame; FALSE turns it into the
                    // empty stream.
                    if (!ReferenceEquals(arg, Globals.FALSE)) return (Flowable)state[0];
                    return KStream.theEmptyStream;
                // Continuation labels: state holds the remaining operands, env and globals, and
                // arg is a frame from the previous step, which becomes the next step's starting
                // frame.
                case 2:
                    return matchTargetCharsLength((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 3:
                    return matchTargetCharsBuffer((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 6:
                    return matchOwnCharsLength((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 10:
                    return matchTargetStringLength((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 11:
                    return matchTargetStringOffset((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 12:
                    return matchTargetStringBuffer((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 16:
                    return matchOwnStringLength((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 17:
                    return matchOwnStringOffset((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 18:
                    // Label 18 finishes the targeted single pattern by requiring exactly one
                    // argument after the target.
                    return matchTargetSingleValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            }
            // Every label this class creates, 0 to 18, has a case above, so null is returned only
            // for any other label.
            return null;
        }
    }
}
