/*
 * Turns an argument headed by a two-argument m5258 term into a call of z15231, after forcing all
 * solutions of z15229 on z16859. apply matches args to m5224 with MUtils.mmpat. closurebody_z16875
 * then passes the head of that value through buildframe_z16877 and uframe_z16876, which bind both
 * arguments, and adjoins the resulting frame before generator_10019 runs. When the match fails,
 * the result is Compound.nil or Globals.FALSE instead.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_win32_JOYCAPS_szOEMVxD : ClosureAtom
	{
		
		public com_ms_win32_JOYCAPS_szOEMVxD (Zenletia.Kablok.Runtime.evaluator.environments.Environment env):
			base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment oldEnv = null;
			
			// The body runs in the environment that mmpat returns, where m5224 is bound, not in
			// the stored env.
			oldEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return closurebody_z16875(oldEnv, globals);
		}
		

		
		public Flowable closurebody_z16875 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{ Sexp qst10024 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
				Flowable genexp10020 = null;
				
				Frame frame10017 = PairFrame.nil;
				genexp10020 = buildframe_z16877(qst10024, frame10017, env, globals);
				// KStream.theEmptyStream marks a failed match; otherwise the frame's head is
				// adjoined so that generator_10019 can look up z15255.
				if (!(genexp10020 == KStream.theEmptyStream))
				{ env = env.adjoin((Frame)genexp10020.getHead());return generator_10019(env, globals);}
				else
				{ genexp10020 = generator_10023(qst10024, PairFrame.nil, env, globals);
					// generator_10023 returns the PairFrame.nil it is given, so this yields
					// Compound.nil unless that frame equals the empty stream.
					if (!(genexp10020 == KStream.theEmptyStream))
					{ env = env.adjoin((Frame)genexp10020.getHead());return Compound.nil;}
					else return Globals.FALSE;}
					
					}
			
			}
		

		public Flowable generator_10019 (Environment env, Globals globals)
		{( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			
			// Example: for a head of m5258 applied to (a b), z15255 is a, so this returns z15231
			// applied to m5260's result on (a) followed by z16879.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16879.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
			}
		

		public Flowable generator_10023 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
			}
		
		
		
		
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp has functor m5258; taking the cdr drops
		/// the functor and leaves the arguments.
		/// </summary>
		public Flowable buildframe_z16877 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{ if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
					return uframe_z16876(((Compound)exp).cdr, cframe, env, globals);
					else return KStream.theEmptyStream;
					}
			
			}
		

		public Flowable uframe_z16876 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two arguments match, and any other count returns the empty stream; the
			// first binds to z15255 and the second to z15241.
			if (exp.Length() == 2)
			{ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;}
			else return KStream.theEmptyStream;
			}
		}
}
