/*
 * Implements a closure that matches its arguments into the variable z118155 through MUtils.mmpat
 * and then picks a clause from the head of that variable's value. The first clause accepts only an
 * expression whose functor passes WfeHelper.wfeFunctorCheckExpression against m18176 and that has
 * exactly two arguments. Those two arguments are bound to m18172 and z118173, and the body runs
 * three calls to m18160 before returning a call to m18162. The clauses are tried in order: a
 * fallback that returns Compound.nil comes next, and Globals.FALSE is returned if neither clause
 * yields a frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// Has no fields of its own; every value it reads comes from the environment handed to the
	/// ClosureAtom constructor.
	/// </summary>
	public class com_ms_win32_NMDATETIMEFORMATQUERY_pszFormat:ClosureAtom
	{
		public com_ms_win32_NMDATETIMEFORMATQUERY_pszFormat(Environment env):base(env)
		{}

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment vars = null;
			// The environment returned by mmpat, not the captured one, is what every later lookup
			// in m19534 reads.
			vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return m19534(vars,globals);
		}

		public Flowable m19534(Environment env, Globals globals)
		{
			// Only the head of the bound value decides the clause, so anything after the first
			// element has no effect on the choice.
			Sexp threadStates = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable stream = null;
			Frame frame = PairFrame.nil;
			// Anything other than the empty stream counts as a match; the frame at its head is
			// adjoined so the body can look up m18172 and z118173.
			if((stream = m19536(threadStates,frame,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)stream.getHead());
				return z119537(env,globals);
			}
			else if((stream = m19538(threadStates,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// The fallback runs no body and answers Compound.nil.
				env = env.adjoin((Frame)stream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Ignores expr and env and hands back cframe as given, so this clause matches whenever
		/// that frame differs from the empty stream.
		/// </summary>
		public Flowable m19538(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		public Flowable z119537(Environment env, Globals globals)
		{
			// m18160 is called on m19508, then m19306, then z119509. Each result is drained with
			// forceAllSolutions and discarded, so these calls matter only for what m18160 does, in
			// this order.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19508).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119509).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The answer is m18162 applied to a list built with Compound.consFunc from m18178's
			// result on the value of m18172, followed by the constant m19480.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19480.cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m19536(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means no match and becomes the empty stream. On
			// a match only the argument tail (cdr) goes on to the arity check.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return z119535(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z119535(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exact arity is required. For example, a tail (a b) binds m18172 to a and z118173 to
			// b, while one or three arguments give the empty stream and the fallback is tried.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
