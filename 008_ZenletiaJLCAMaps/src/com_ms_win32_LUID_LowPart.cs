/*
 * Matches one input expression and builds a result from functions bound in the environment. It
 * follows the same path as com_ms_win32_LUID_HighPart: the same z112777 functor check, the same
 * two-argument pattern and the same fallback. The only difference is that the constant passed
 * second to z112763 is xxxxx.m13784. apply matches the arguments against m12756, and m13780
 * selects the z113783 result, Compound.nil or Globals.FALSE.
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
	
	public class com_ms_win32_LUID_LowPart : ClosureAtom
	{
		public com_ms_win32_LUID_LowPart(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment1 = null;
			
			environment1 = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m13780(environment1, globals);
		}
		public Flowable m13780(Environment env, Globals globals)
		{
			// Only the head of the m12756 value is matched.
			Sexp sexp1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flowable1 = null;
			Frame frame1 = PairFrame.nil;
			
			// Matchers signal failure by returning KStream.theEmptyStream. On success, the
			// bindings for z112773 and m12774 are adjoined before z113783 reads them.
			if ((flowable1 = m13782(sexp1, frame1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flowable1.getHead());
				return z113783(env, globals);
			}
			else if ((flowable1 = z113785(sexp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only after m13782 fails. z113785 returns its frame as given, so
				// Compound.nil is the result whenever PairFrame.nil is not the empty stream.
				env = env.adjoin((Frame)flowable1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Always hands back cframe without inspecting expr.
		/// </summary>
		public Flowable z113785(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z113783(Environment env, Globals globals)
		{
			// Its value is discarded. forceAllSolutions makes z112761's result stream for the
			// z113763 argument fully produced before the return value is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113763).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to (z112779 applied to the z112773 binding, xxxxx.m13784).
			// Each list is consed onto Compound.nil.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13784.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable m13782(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check against z112777 yields null on failure. Otherwise the cdr of the returned
			// compound holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z113781(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z113781(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b), z112773 is bound to a and m12774 to b, in that order. Any other length
			// gives the empty stream, which sends m13780 to its fallback.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
