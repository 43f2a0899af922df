/*
 * Matches an argument form against functor m18176 with exactly two operands. apply binds the
 * incoming arguments to z118155 through MUtils.mmpat, and m19884 reads that variable's head and
 * tries m19886 first. On a match the first operand is bound to m18172 and the second to z118173,
 * the frame is adjoined to env and z119887 builds the result. Otherwise the fallback z119889 leads
 * to Compound.nil, and Globals.FALSE is returned only when both cases give the empty stream.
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

	public class com_ms_win32_NMITEMACTIVATE_ptAction : ClosureAtom
	{
		public com_ms_win32_NMITEMACTIVATE_ptAction(Environment env) : 
				base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment x = env;
			x = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m19884(x, globals);
		}

		public Flowable m19884(Environment env, Globals globals)
		{
			Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Sexp x1 = x;
			Flowable x2;
			x2 = null;
			Flowable flowable = x2;
			Frame x3;
			x3 = PairFrame.nil;
			Frame cframe = x3;

			Flowable x7;
			// The first case is tried before the fallback; the empty stream marks a failed match,
			// and any other result carries the bindings frame as its head.
			if ((((flowable = this.m19886(x1, cframe, env, globals))) != KStream.theEmptyStream))
			{
				Frame x8;
				x8 = (Frame) flowable.getHead();
				Frame x9 = x8;
				// The adjoin must happen before z119887 runs, because z119887 reads m18172 from
				// env.
				env = env.adjoin(x9);
				Flowable x10;
				x10 = this.z119887(env, globals);
				return x10;
			}
			else if ((((flowable = z119889(x1, PairFrame.nil, env, globals))) != KStream.theEmptyStream))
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
		/// Catch-all matcher that ignores expr and returns cframe as is.
		/// </summary>
		public Flowable z119889(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Frame x;
			x = cframe;
			return x;
		}

		/// <summary>
		/// The three calls through m18160, on the values of z119831, m19306 and m19832, run in that
		/// order and are forced for their effects; their results are discarded.
		/// </summary>
		public Flowable z119887(Environment env, Globals globals)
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
            // Returns m18162 applied to (m18178 of (the value bound to m18172), m19888); the
            // m18172 lookup reads the first operand bound by z119885, and xxxxx.m19888 is passed
            // as a value rather than looked up.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19888.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable m19886(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the head lacks the m18176 functor, so the case fails with the
			// empty stream.
			Sexp x = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176);
			if (x != null)
			{
				return this.z119885(((Compound) x).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z119885(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() must be exactly 2: for (a b), a is bound to m18172 and, after stepping to
			// the cdr, b is bound to z118173; (a) or (a b c) yields the empty stream.
			if (exp.Length() == 2)
			{
				Frame x;
				x = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = (Compound) exp.cdr;
				cframe = x;
				Frame x1;
				// The second binding extends the frame that already holds m18172, so the returned
				// frame carries both.
				x1 = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = (Compound) exp.cdr;
				cframe = x1;
				Frame x2;
				x2 = cframe;
                return x2;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
