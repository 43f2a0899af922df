/*
 * Handles a single argument expression with two pass-through matchers: apply binds args under
 * xxxx.z118155, and z120221 tries m20222, then m20226. Both return the frame they are given
 * without inspecting the expression. So whenever that empty PairFrame differs from
 * KStream.theEmptyStream, the first branch runs, adjoins no bindings and returns z120223's result.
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
	public class com_ms_win32_NMLVKEYDOWN : ClosureAtom
	{
		public com_ms_win32_NMLVKEYDOWN(Environment env) : base(env)
		{
		}

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Environment env = null;
			env = MUtils.mmpat(xxxx.z118155, args, this.env);
			return this.z120221(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z120221(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable framestream = null;
            Frame recFrame = PairFrame.nil;

            framestream = this.m20222(expr, PairFrame.nil, env, globals);
			if (framestream != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) framestream.getHead());
				return z120223(env, globals);
			}

            framestream = m20226(expr, PairFrame.nil, env, globals);
			if (framestream != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)framestream.getHead());
				return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable m20226(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			return cframe;
		}
        public Flowable z120223(Environment env, Globals globals)
        {
            // Two m18160 calls, on the values of m20224 and m19306 each wrapped in a one-element
            // list, are fully forced for their effects before the result is built.
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m20224).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is m18162 applied to (z118163 applied to the m18164 result, constant
            // z120225), where m18164 is called with an empty argument list.
            return env.lookupVariable(Map.xxxx.m18162).apply(
            env.lookupVariable(Map.xxxx.z118163).apply(
            env.lookupVariable(Map.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
            Map.xxxxx.z120225.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m20222(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			// Matches any expression and binds nothing.
			return cframe;
		}
	}
}
