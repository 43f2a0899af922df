/*
 * Rewrites one call argument by the first of three pattern clauses it matches. apply binds the
 * argument list to m40448, and z140767 then tries each clause's matcher on that list's head. Each
 * matcher is a chain of methods that checks functors and argument counts. It returns either a
 * Frame of bindings or KStream.theEmptyStream. On a match the frame is adjoined to the environment
 * and that clause's body runs; a later clause is tried only when every earlier one gave the empty
 * stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq;
namespace Zenletia.JLCA.Maps
{
    public class java_security_Key_getAlgorithm : ClosureAtom
    {
        public java_security_Key_getAlgorithm(Environment env) : base(env) { }
        /// <summary>
        /// Binds the incoming argument list to m40448 in the environment that z140767 reads.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            #region Assertion Body
            matchEnv = MUtils.mmpat(Symbols.xxxx.m40448, args, env);
            #endregion
            return z140767(matchEnv, globals);
        }

        /// <summary>
        /// Clause order matters: the nested z140471 form is tested before the bare m40532 form, and
        /// the clause that accepts anything comes last.
        /// </summary>
        public Flowable z140767(Environment env, Globals globals)
        {
            Sexp subject = env.lookupVariable(Symbols.xxxx.m40448).getHead();
            Flowable _bStream = null;
            Frame _tFrame = PairFrame.nil;
            #region Assertion Body
            if ((_bStream = z140771(subject, _tFrame, env, globals)) != KStream.theEmptyStream)
            {
                // The head of the returned stream is the frame of bindings; adjoining it lets
                // m40772 look up m40502.
                env = env.adjoin((Frame)_bStream.getHead());
                return m40772(env, globals);
            }/*end if*/
            else
                #endregion
                #region Assertion Body
                if ((_bStream = z140775(subject, _tFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_bStream.getHead());
                // A bare m40532 term binds nothing and yields z140533 called with no arguments.
                return env.lookupVariable(Symbols.xxxx.z140533).apply(Compound.nil, null, globals);
            }/*end if*/
            else
                #endregion
                #region Assertion Body
                if ((_bStream = m40776(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_bStream.getHead());
                // Fallback clause: the subject is not inspected, and an empty list is returned.
                return Compound.nil;
            }/*end if*/
            else
                #endregion
                return Globals.FALSE;
        }
        public Flowable m40776(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // last frame
            return cframe;
        }
        /// <summary>
        /// The subject's functor must be m40532, with the argument check done by m40774.
        /// </summary>
        public Flowable z140775(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m40532)) != null)
                return m40774(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// (m40532) matches; (m40532 x) gives the empty stream.
        /// </summary>
        public Flowable m40774(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // last frame
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        public Flowable m40772(Environment env, Globals globals)
        {
            // z140487 is run on the value of m40760, which the match does not bind, and all its
            // solutions are forced before the result is built; their value is discarded.
            env.lookupVariable(Symbols.xxxx.z140487).apply(env.lookupVariable(Symbols.xxxx.m40760).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z140473 applied to two values: z140493 of (m40476 of the bound m40502,
            // constant z140773), and z140475 called with no arguments; each cross with consFunc
            // puts a value before the list that follows.
            return env.lookupVariable(Symbols.xxxx.z140473).apply(env.lookupVariable(Symbols.xxxx.z140493).apply(env.lookupVariable(Symbols.xxxx.m40476).apply(env.lookupVariable(Symbols.xxxx.m40502).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.xxxxx.z140773).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z140475).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z140771(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z140471)) != null)
                return m40770(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument is allowed, so (z140471 a b) fails here.
        /// </summary>
        public Flowable m40770(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Considering 'exp' as a simple list
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z140769(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable z140769(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z140505)) != null)
                return m40768(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds by position: (z140505 p q) sets m40502 = p and z140467 = q, while one or three
        /// arguments give the empty stream.
        /// </summary>
        public Flowable m40768(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Considering 'exp' as a simple list
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.m40502, exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z140467, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }/*end if*/
            return KStream.theEmptyStream;
        }
    }
}
