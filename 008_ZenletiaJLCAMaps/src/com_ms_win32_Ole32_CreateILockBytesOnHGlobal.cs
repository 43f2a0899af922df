/*
 * Uses the same two-clause match as a closure: apply binds the argument list to z118155, and
 * m22042 matches its head. The first clause matches m18188 with a two-argument m18176 compound
 * followed by exactly two terms. On that match it returns the value bound to m21628 in the
 * extended environment. Otherwise the second clause, m22048, returns its frame without inspecting
 * the expression and gives Compound.nil. Globals.FALSE is returned only if both clauses give the
 * empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Ole32_CreateILockBytesOnHGlobal : ClosureAtom
	{
		public com_ms_win32_Ole32_CreateILockBytesOnHGlobal(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return m22042(env, globals);
		}
		
		public Flowable m22042(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			
			// Only the first frame is adjoined. The m18188 clause must come first, because m22048
			// does not inspect expr.
			if (!ReferenceEquals((bindings = z122047(expr, cframe, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) bindings.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21628);
			}
			else if (!ReferenceEquals((bindings = m22048(expr, PairFrame.nil, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) bindings.getHead());
				return Compound.nil;
			}
			
			return Globals.FALSE;
		}
		
		public Flowable m22048(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z122047(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return m22046(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list fails. Otherwise the m18176 match runs, and flatmap continues
		/// through call label 0 with the rest of the list.
		/// </summary>
		public Flowable m22046(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				return z122045(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The two terms after the m18176 compound bind to m18740 and z118741 on top of the earlier
		/// frame.
		/// </summary>
		public Flowable z122043(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable z122045(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m22044(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Any argument count other than two fails with the empty stream.
		/// </summary>
		public Flowable m22044(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 0 resumes the match with the state captured in m22046. Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable aux = null;
			switch (label)
			{
				case 0:  aux = z122043((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			
			return aux;
		}
	}
}
