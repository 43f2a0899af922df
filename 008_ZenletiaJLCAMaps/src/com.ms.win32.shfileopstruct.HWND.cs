/*
 * Rewrites one argument expression with the same two rules as its sibling classes, differing only
 * in the constant m4974 placed in the result. apply builds the call environment from this.env with
 * args under m8, and SelectRule takes that binding's head. A compound with functor m30 and two
 * arguments is rewritten by RewriteFieldAccess, and any other expression gives Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SHFILEOPSTRUCT_hwnd : ClosureAtom
	{
 
		public com_ms_win32_SHFILEOPSTRUCT_hwnd(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
 
			
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return SelectRule(env, globals);
		}
		public Flowable SelectRule(Environment env, Globals globals)
		{
 
			
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = MatchFieldAccessPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame is adjoined so RewriteFieldAccess can read m26 and z127 from
				// env.
				env = env.adjoin((Frame) res.getHead());
				return RewriteFieldAccess(env, globals);
			}
			// Fallback rule: it always returns its input frame, so an expression that fails the
			// first rule yields Compound.nil here.
			if ((res = MatchAnyPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			// Reached only when neither rule produced a result other than the empty stream.
			return Globals.FALSE;
		}
		public Flowable MatchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			
			return cframe;
		}
		public Flowable RewriteFieldAccess(Environment env, Globals globals)
		{
 
			
			// This call runs first and is forced to completion; only its effects matter, because
			// its stream is not used.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the reply from m32 applied to m26's value, followed by m4974 combined with
			// Compound.nil, and passes both through consFunc to m16.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4974.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFieldAccessPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
 
			
			 
			// wfeFunctorCheckExpression gives null when exp does not have functor m30; otherwise
			// the cdr of the returned compound is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				 
				return BindFieldAccessArguments(((Compound) exp).cdr, cframe, env, globals) ;
			return KStream.theEmptyStream;
		}
		public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
 
			
			// Exactly two arguments are required: the first is bound to m26, the second to z127,
			// in that order.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
