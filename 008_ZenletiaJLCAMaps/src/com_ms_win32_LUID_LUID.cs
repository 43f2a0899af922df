/*
 * Matches one input expression and builds a result from functions bound in the environment. apply
 * matches the argument list against m12756 in the environment captured at construction. m13790
 * then tries m13792, which needs a compound that passes the z112789 functor check and has exactly
 * one argument, and then m13794, which binds nothing. A match by the first runs z113793, a match
 * by the second gives Compound.nil, and no match gives Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	public class com_ms_win32_LUID_LUID : ClosureAtom
	{
		public com_ms_win32_LUID_LUID(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment1 = null;
			
			environment1 = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m13790(environment1, globals);
		}
		public Flowable m13790(Environment env, Globals globals)
		{
			// Only the head of the m12756 value reaches the matchers.
			Sexp sexp1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flowable1 = null;
			Frame frame1 = PairFrame.nil;
			
			// Success means the result is not KStream.theEmptyStream. The head of that result is
			// cast to Frame and adjoined to the environment before z113793 runs.
			if ((flowable1 = m13792(sexp1, frame1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flowable1.getHead());
				return z113793(env, globals);
			}
			else if ((flowable1 = m13794(sexp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m13794 returns the frame it receives, so this branch runs whenever PairFrame.nil
				// is not the empty stream.
				env = env.adjoin((Frame)flowable1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Adds no bindings and performs no check.
		/// </summary>
		public Flowable m13794(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z113793(Environment env, Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113763).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Evaluated from the inside out. A = z112765 applied to no arguments, and B = m12764
			// applied to (A). C = z112763 applied to (B, xxxxx.m13764), and D = z112793 applied to
			// no arguments. The method returns z112791 applied to (m12792 applied to (C, D)). Each
			// argument list is consed onto Compound.nil with Compound.consFunc.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13764.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
		}
		public Flowable m13792(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null return means the z112789 check failed. Otherwise the cdr of the returned
			// compound is the argument list passed to z113791.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return z113791(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z113791(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must hold exactly one element: it must be non-empty and its cdr
			// must be nil. For (f x), m12774 is bound to x. An empty list or (f x y) gives the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
