/*
 * Rewrites one argument form by pattern matching. apply binds the incoming argument list to
 * z118155 through MUtils.mmpat, and z119875 takes that variable's head and tries two cases in
 * order. If the head passes the m18188 functor check and has exactly one operand, that operand is
 * bound to z118173 in a new frame. That frame is adjoined to the environment and m19878 builds the
 * result. Otherwise the fallback case yields Compound.nil, and Globals.FALSE comes back only when
 * both cases give the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public class com_ms_win32_NMITEMACTIVATE_NMITEMACTIVATE : ClosureAtom
	{
		public com_ms_win32_NMITEMACTIVATE_NMITEMACTIVATE(Environment env) : 
				base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment x = env;
			x = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z119875(x, globals);
		}

		public Flowable z119875(Environment env, Globals globals)
		{
			// Only the head of the bound argument stream is examined, so any further elements of
			// that stream play no part in the match.
			Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Sexp x1 = x;
			Flowable x2;
			x2 = null;
			Flowable flowable = x2;
			Frame x3;
			x3 = PairFrame.nil;
			Frame cframe = x3;

			Flowable x7;

			// A failed case returns KStream.theEmptyStream, and a successful one returns a value
			// whose head is read below as the frame of bindings; the cases are tried in this order
			// and the first success wins.
			if ((((flowable = this.z119877(x1, cframe, env, globals))) != KStream.theEmptyStream))
			{
				Frame x8;
				x8 = (Frame) flowable.getHead();
				Frame x9 = x8;
				// Adjoining the matched frame puts the case's bindings into the environment that
				// m19878 looks up in.
				env = env.adjoin(x9);
				Flowable x10;
				x10 = this.m19878(env, globals);
				return x10;
			}
			else if ((((flowable = z119879(x1, PairFrame.nil, env, globals))) != KStream.theEmptyStream))
			{
				Frame x11;
				x11 = (Frame) ((Flowable) flowable).getHead();
				Frame x12 = x11;
				env = env.adjoin(x12);
				Flowable x13;
				x13 = Compound.nil;
				Flowable x14 = x13;
				return x14;
			}
			else
			{
				// Reached only when both cases returned the empty stream.
				Flowable x15;
				x15 = Globals.FALSE;
				x7 = x15;
			}
			return x7;
		}

		/// <summary>
		/// Catch-all matcher that ignores expr and returns cframe unchanged.
		/// </summary>
		public Flowable z119879(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Frame x;
			x = cframe;
			return x;
		}

		/// <summary>
		/// Makes three calls to the function held in m18160, each with a one-element argument list
		/// holding the value of z119831, m19306 and m19832 in that order; forceAllSolutions
		/// evaluates each call fully and its result is dropped, so only the effects count and their
		/// order is kept.
		/// </summary>
		public Flowable m19878(Environment env, Globals globals)
		{
            env
                .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
                .apply(
                    env
                        .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119831)
                        .cross(Compound.consFunc, Compound.nil),
                    null,
                    globals).forceAllSolutions();
            
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
                .apply(
                    env
                        .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)
                        .cross(Compound.consFunc, Compound.nil),
                    null,
                    globals).forceAllSolutions();
            
            env
                .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
                .apply(
                    env
                        .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832)
                        .cross(Compound.consFunc, Compound.nil),
                    null,
                    globals).forceAllSolutions();
            
            // Built inside out: A is m18164 applied to no arguments, B is z118163 of (A), C is
            // m18162 of (B, z119833), D is z118191 of (C, m18192 applied to no arguments), and the
            // result is m18190 of (D). Names under xxxx are looked up in env, while xxxxx.z119833
            // is passed as a value.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119833.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)
                ,null,globals);
		}

		public Flowable z119877(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp does not carry the m18188 functor, and this case then yields
			// the empty stream.
			Sexp x = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188);
			if (x != null)
			{
				return this.m19876(((Compound) x).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m19876(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one operand: for (a) the cdr is nil and the match succeeds, while an
			// empty list or (a b) yields the empty stream.
			if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
			{
				Frame x;
				// The single operand is bound to z118173 in a frame extended from cframe, and that
				// frame is returned as the match.
				x = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                return x;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
