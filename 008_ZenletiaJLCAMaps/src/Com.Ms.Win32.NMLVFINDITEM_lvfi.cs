/*
 * Matches a single argument expression against the xxxx.m18176 functor with exactly two arguments
 * and, on success, rewrites it using the first of those arguments. apply binds args under
 * xxxx.z118155, and m20202 tries m20204 first and then the pass-through z120207. These paths
 * return z120205's result, Compound.nil, or Globals.FALSE when neither matches.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
	using Map = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
	public class com_ms_win32_NMLVFINDITEM_lvfi : ClosureAtom
	{
		public com_ms_win32_NMLVFINDITEM_lvfi(Environment env) : base(env)
		{
		}

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Environment env = null;
			env = MUtils.mmpat(xxxx.z118155, args, this.env);
			return this.m20202(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20202(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable framestream = null;
            Frame recFrame = PairFrame.nil;

            framestream = m20204(expr, recFrame, env, globals);
			if (framestream != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) framestream.getHead());
				return z120205(env, globals);
			}

            framestream = z120207(expr, PairFrame.nil, env, globals);
			if (framestream != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framestream.getHead());
				return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable z120207(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			// Returns the given frame untouched for any expression, so this branch depends only on
			// that frame not being KStream.theEmptyStream.
			return cframe;
		}
        public Flowable z120205(Environment env, Globals globals)
        {
            // Three m18160 calls, each on a one-element list with one variable's value, are fully
            // forced with forceAllSolutions for their effects before the result is built.
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.z120175).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m20176).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18162 receives (m18178 applied to the value of m18172, constant m20206). Because
            // m18172 is bound only by z120203, this body relies on that matcher's frame having
            // been adjoined first.
            return env.lookupVariable(Map.xxxx.m18162).apply(
            env.lookupVariable(xxxx.m18178).apply(
            env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
            Map.xxxxx.m20206.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m20204(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			// A null from the functor check means the head is not xxxx.m18176. Otherwise the
			// arguments are the cdr of the checked Compound.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176))!=null ? this.z120203(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
        public Flowable z120203(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (m18176 a b), m18172 is bound to a and z118173 to b. Any other argument count,
            // such as (m18176 a), gives the empty stream.
            if (exp.Length() == 2)
			{
                cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car));
				exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
				exp = exp.cdr;
                return cframe;
			}
			return KStream.theEmptyStream;
        }
	}
}
