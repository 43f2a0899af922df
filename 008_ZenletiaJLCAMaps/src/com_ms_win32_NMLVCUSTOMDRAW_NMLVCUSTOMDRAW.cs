/*
 * Acts as a rule-like closure for the Kablok runtime. apply binds the incoming argument list to a
 * pattern variable, and m20124 then reads that variable's head and tries two clauses in order. The
 * first clause needs a compound with the functor m18188 and exactly one argument; it binds that
 * argument in a frame and runs z120127. The second clause accepts any input and yields
 * Compound.nil. Whichever clause matches first has its frame adjoined to the environment before
 * its body runs.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMLVCUSTOMDRAW_NMLVCUSTOMDRAW : ClosureAtom
	{
		public com_ms_win32_NMLVCUSTOMDRAW_NMLVCUSTOMDRAW(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			// mmpat matches args against the pattern variable z118155 in the closure's captured
			// env and returns the extended environment that m20124 reads from.
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			
			return m20124(_env, globals);
		}
		
		public Flowable m20124(Environment env, Globals globals)
		{
			// Only the first solution of the bound value is taken as the expression to match.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// A clause matched when its result is not the empty stream; the head of that result is
			// then the frame of new bindings.
			if ((result = m20126(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)result.getHead());
				return z120127(env, globals);
			}
			else if ((result = m20128(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)result.getHead());
				// The fallback clause adds no bindings and returns an empty list as its value.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback clause: it matches any expression and hands back the frame it was given, so it
		/// adds no bindings.
		/// </summary>
		public Flowable m20128(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Body of the first clause. Each of the four calls to the function bound at m18160 gets a
		/// one-item list and is forced with forceAllSolutions, so the calls run in this order and
		/// their results are dropped. Only the result of the final nested call is returned.
		/// </summary>
		public Flowable z120127(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120087).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Built inside out: m18164 is called with no arguments and its result goes alone to
			// z118163. That result, together with the constant m20088, goes to m18162. That
			// result, together with the result of m18192, goes to z118191, and z118191's result is
			// passed alone to m18190.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20088.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable m20126(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless expr has the functor m18188; otherwise
			// the argument list after the functor goes to z120125.
			return ((expr = WfeHelper.wfeFunctorCheckExpression(expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) ? z120125(((Compound)expr).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
		
		public Flowable z120125(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: an empty list, or one with two or more items,
			// yields the empty stream, so the clause fails.
			if (expr != Compound.nil && expr.cdr == Compound.nil)
			{
				// The single argument is bound to z118173 in the frame that m20124 adjoins before
				// the clause body runs.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, expr.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
