/*
 * Rewrites one argument expression passed to this closure. apply binds the arguments to m8 with
 * MUtils.mmpat, and RewriteExpression reads the head of m8 from that environment. When that head
 * has functor m30 and exactly two arguments, they are bound as m26 and z127, the frame is
 * adjoined, and TranslateFieldAccess builds the result from m26 and m1970. Any other expression
 * takes the fallback, which returns Compound.nil.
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
	public class com_ms_win32_PARAFORMAT_cTabCount : ClosureAtom
	{
		public com_ms_win32_PARAFORMAT_cTabCount(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return RewriteExpression(env, globals);
		}
		public Flowable RewriteExpression(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable s = null;
			Frame pframe = PairFrame.nil;
			// Only a result other than KStream.theEmptyStream counts as a match, and only its head
			// is used as the frame.
			if((s = MatchFieldAccess(expr, pframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame is what lets TranslateFieldAccess look up m26 by name.
				env = env.adjoin((Frame)s.getHead());
				return TranslateFieldAccess(env, globals);
			}
			else if((s = MatchAnyExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				// The fallback adds no bindings. Globals.FALSE is returned only if the fallback
				// also yields the empty stream.
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable MatchAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable TranslateFieldAccess(Environment env, Globals globals)
		{
			// z113 is called on arguments built from z11949, and all of its solutions are forced
			// before the result is built. The value it returns is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11949).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m16 applied to arguments made by cross with Compound.consFunc from two
			// parts: m32's result on the bound m26, and m1970.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1970.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFieldAccess(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// A null check result means the functor is not m30, so the empty stream is returned.
			// Otherwise the cdr, which is the argument list, is bound.
			if((expr = WfeHelper.wfeFunctorCheckExpression(expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return BindFieldAccessArguments(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable BindFieldAccessArguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			// The argument count must be exactly two. For example, one or three arguments give
			// KStream.theEmptyStream, and the fallback applies.
			if(expr.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, expr.car));
				expr = expr.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, expr.car));
				expr = expr.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
