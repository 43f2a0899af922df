/*
 * Matches the head of the value bound to xxxx.z138399 against up to three shapes in turn, and
 * builds a result from the first shape that fits. apply binds the incoming arguments to a pattern,
 * then z139727 tries m39732, z139735 and m39736; each of these returns either a frame of bindings
 * or KStream.theEmptyStream. The nested shape is matched in two stages: m39730 binds the inner
 * compound's two arguments, and flatmap sends each resulting frame through call with label 0 into
 * m39728, which binds the one remaining argument. The chosen frame is adjoined to the environment
 * so that the result expressions can look the bindings up by name.
 */
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public class com_ms_directX_DirectSoundResource_isEqual : ClosureAtom
    {
        
        public com_ms_directX_DirectSoundResource_isEqual(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Whatever mmpat binds for xxxx.z138399 is what z139727 reads the expression from.
            env = MUtils.mmpat(xxxx.z138399, args, this.env);
            return z139727(env, globals);
        }
        
        public Flowable z139727(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched; any later elements are ignored by every
            // branch.
            Sexp sexp = env.lookupVariable(xxxx.z138399).getHead();
            Flowable startStream = null;
            Frame cframe = PairFrame.nil;
            // The order of the branches matters: the nested functor shape is tried first, then the
            // single-argument shape, and the catch-all last.
            if ((startStream = m39732(sexp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame in the match stream is used, so if several frames matched,
                // the later ones are dropped.
                env = env.adjoin(((Frame)(startStream.getHead())));
                // Each argument list is built by chaining cross with Compound.consFunc and ending
                // in Compound.nil; the values bound to xxxx.z138411 and xxxx.m38530 are each
                // passed through the function bound to xxxx.z138421 before being combined with the
                // two constants from xxxxx.
                return env.lookupVariable(xxxx.z138419).apply(env.lookupVariable(xxxx.m38420).apply(env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(xxxxx.z126029)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138423).apply(env.lookupVariable(xxxx.z138533).apply(env.lookupVariable(xxxx.z138403).apply(((Sexp)(xxxxx.z139733)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((startStream = z139735(sexp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(startStream.getHead())));
                // Here Globals.TRUE is the first argument, and the value bound to xxxx.m38530 is
                // passed to MUtils.theexecuting together with a one-element compound holding
                // xxxx.m38480.
                return env.lookupVariable(xxxx.z138427).apply(((Sexp)(Globals.TRUE)).cross(Compound.consFunc, env.lookupVariable(xxxx.m38428).apply(env.lookupVariable(xxxx.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(xxxxx.z126029)).cross(Compound.consFunc, env.lookupVariable(xxxx.z138431).apply(env.lookupVariable(xxxx.z138477).apply(env.lookupVariable(xxxx.z138537).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138479).apply(MUtils.theexecuting(new Compound(((Sexp)(xxxx.m38480)), Compound.nil), env.lookupVariable(xxxx.m38530)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138403).apply(((Sexp)(xxxxx.z139733)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m38634).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((startStream = m39736(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(startStream.getHead())));
                // This branch returns Compound.nil without reading anything from the adjoined
                // frame.
                return Compound.nil;
            }
            // This is reached only when all three matchers return KStream.theEmptyStream.
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Ignores the expression and returns the frame it was given, so the third branch depends
        /// only on that frame differing from KStream.theEmptyStream.
        /// </summary>
        public Flowable m39736(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable z139735(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the functor does not fit, and otherwise
            // gives a compound whose cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.m38426)))) != null)
            {
                return m39734(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m39734(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: an empty list, or a list with two or more elements,
            // yields the empty stream.
            if ((exp != Compound.nil)
                        && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.m38530, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m39732(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The outer functor is checked first, and only then is its argument list handed on to
            // z139731.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.m38418)))) != null)
            {
                return z139731(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable z139731(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument must itself match the two-argument shape checked in m39730.
                Flowable headMatches = m39730(exp.car, cframe, env, globals);
                com_ms_directX_DirectSoundResource_isEqual target = this;
                // The state array's positions 0, 1 and 2 are exactly the ones that call reads back
                // for label 0, so their order must stay in step with call.
                object[] state = new object[] {
                        exp.cdr,
                        env,
                        globals,
                };
                // flatmap applies label 0 to every frame in headMatches, so the remaining argument
                // is matched against each of them.
                return headMatches.flatmap(new GenericInternalFunction(target, 0, state));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m39728(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same one-argument rule as m39734; it is reached through call rather than directly,
            // and receives a frame that already holds the two inner bindings.
            if ((exp != Compound.nil)
                        && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.m38530, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m39730(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a compound headed by the functor xxxx.z138415.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.z138415)))) != null)
            {
                return z139729(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable z139729(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, an argument list of (a b) binds xxxx.z138411 to a and xxxx.m38412 to b,
            // while lists with one or three elements yield the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z138411, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m38412, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Callback used by flatmap: arg is the frame produced by the head match, and state carries
        /// the remaining arguments, the environment and globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retstream = null;
            switch (label)
            {
                // Label 0 is the only one handled; any other label returns null.
                case 0:
                        retstream = m39728(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
            }
            return retstream;
        }
    }
}
