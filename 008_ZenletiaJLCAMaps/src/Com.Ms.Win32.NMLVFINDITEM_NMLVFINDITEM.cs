/*
 * Rewrites a single argument expression by pattern matching. apply binds the incoming args under
 * xxxx.z118155 through MUtils.mmpat, and m20212 takes the head of that binding and tries two
 * matchers in order. When m20214 finds the xxxx.m18188 functor with exactly one argument, its
 * frame is adjoined to the environment and z120215 builds the result. Otherwise the pass-through
 * m20216 is tried, and a match there yields Compound.nil, while no match yields Globals.FALSE.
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
	public class com_ms_win32_NMLVFINDITEM_NMLVFINDITEM : ClosureAtom
	{
		public com_ms_win32_NMLVFINDITEM_NMLVFINDITEM(Environment env) : base(env)
		{
		}

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Environment env = null;
			env = MUtils.mmpat(xxxx.z118155, args, this.env);
			return this.m20212(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m20212(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable framestream = null;
            Frame recFrame = PairFrame.nil;

            framestream = m20214(expr, recFrame, env, globals);
			// KStream.theEmptyStream is the no-match signal from the matchers, and on a match only
			// the first frame of the stream is used, through getHead.
			if (framestream != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) framestream.getHead());
				return z120215(env, globals);
			}

            framestream = m20216(expr, PairFrame.nil, env, globals);
			if (framestream != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framestream.getHead());
				return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable m20216(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			// Accepts any expression and adds no bindings, so whether this fallback matches rests
			// only on the passed frame differing from KStream.theEmptyStream.
			return cframe;
		}
        public Flowable z120215(Environment env, Globals globals)
        {
            // The three m18160 calls run before the result is built, each on a one-element list
            // holding one variable's value. forceAllSolutions drains every solution and the
            // results are discarded.
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.z120175).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m20176).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18190 receives one list holding z118191 applied to (m18162 result, m18192 result),
            // and m18162 receives (z118163 applied to the m18164 result, constant z120177). Each
            // cross with Compound.consFunc pairs a value with the list that follows it.
            return env.lookupVariable(xxxx.m18190).apply(
            env.lookupVariable(xxxx.z118191).apply(
            env.lookupVariable(Map.xxxx.m18162).apply(
            env.lookupVariable(Map.xxxx.z118163).apply(
            env.lookupVariable(Map.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
            Map.xxxxx.z120177.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
			env.lookupVariable(xxxx.m18192).apply(
			Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
        public Flowable m20214(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			// A null from the functor check means the head is not xxxx.m18188. Otherwise the
			// result is treated as a Compound whose cdr holds only the arguments.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18188))!=null ? this.z120213(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
        public Flowable z120213(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is accepted: for (m18188 a), z118173 is bound to a, while an
            // empty list or (m18188 a b) gives the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
                cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
        }
	}
}
