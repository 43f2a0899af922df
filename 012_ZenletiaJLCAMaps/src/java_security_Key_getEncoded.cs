/*
 * Matches the head of a call's argument list against three clauses in turn and returns the body of
 * the first that fits. Each matcher walks the term, checking its functor and arity, and hands back
 * a frame of bindings or KStream.theEmptyStream. The dispatcher adjoins a successful frame to the
 * environment so that the chosen body can read the bound variables. When all three matchers fail,
 * Globals.FALSE is returned.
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
    public class java_security_Key_getEncoded : ClosureAtom
    {
        public java_security_Key_getEncoded(Environment env) : base(env) { }
        /// <summary>
        /// The resulting environment carries the argument list under m40448 for the dispatcher.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            #region Assertion Body
            matchEnv = MUtils.mmpat(Symbols.xxxx.m40448, args, env);
            #endregion
            return z140781(matchEnv, globals);
        }

        /// <summary>
        /// Every matcher starts from the empty PairFrame.nil, so bindings from a failed clause
        /// never reach a later one.
        /// </summary>
        public Flowable z140781(Environment env, Globals globals)
        {
            Sexp subject = env.lookupVariable(Symbols.xxxx.m40448).getHead();
            Flowable _bStream = null;
            Frame _tFrame = PairFrame.nil;
            #region Assertion Body
            if ((_bStream = z140785(subject, _tFrame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame is what makes m40502 visible to m40786.
                env = env.adjoin((Frame)_bStream.getHead());
                return m40786(env, globals);
            }/*end if*/
            else
                #endregion
                #region Assertion Body
                if ((_bStream = z140789(subject, _tFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_bStream.getHead());
                // For a bare m40532 term, the result comes from z140533 called with no arguments.
                return env.lookupVariable(Symbols.xxxx.z140533).apply(Compound.nil, null, globals);
            }/*end if*/
            else
                #endregion
                #region Assertion Body
                if ((_bStream = m40790(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_bStream.getHead());
                // Reached for any subject the first two clauses reject; returns an empty list.
                return Compound.nil;
            }/*end if*/
            else
                #endregion
                return Globals.FALSE;
        }
        /// <summary>
        /// Passes its frame back unchanged, so this clause adds no bindings.
        /// </summary>
        public Flowable m40790(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // last frame
            return cframe;
        }
        public Flowable z140789(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m40532)) != null)
                return m40788(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when the m40532 term has no arguments.
        /// </summary>
        public Flowable m40788(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // last frame
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        public Flowable m40786(Environment env, Globals globals)
        {
            // Forces every solution of z140487 on the value of m40760 before the return value is
            // computed; those solutions are not used.
            env.lookupVariable(Symbols.xxxx.z140487).apply(env.lookupVariable(Symbols.xxxx.m40760).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Unlike the first clause of the other map, the z140493 result is returned directly;
            // its arguments are m40476 of the bound m40502 and the constant z140787.
            return env.lookupVariable(Symbols.xxxx.z140493).apply(env.lookupVariable(Symbols.xxxx.m40476).apply(env.lookupVariable(Symbols.xxxx.m40502).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.xxxxx.z140787).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// The subject must have functor z140471; its argument list then goes to m40784.
        /// </summary>
        public Flowable z140785(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z140471)) != null)
                return m40784(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The argument list must have exactly one element, which m40783 must find to be a z140505
        /// term.
        /// </summary>
        public Flowable m40784(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Considering 'exp' as a simple list
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z140783(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable z140783(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp =
                WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z140505)) != null)
                return m40782(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// With (z140505 k e), k is bound to m40502 and e to z140467; any other length fails, and
        /// only m40502 is read afterwards.
        /// </summary>
        public Flowable m40782(Compound exp, Frame cframe, Environment env, Globals globals)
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
