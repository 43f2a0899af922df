/*
 * Implements a closure that rewrites one call shape. `apply` binds its arguments to m8. `m1030`
 * then matches the head of that value: `m1032` accepts only a head whose functor passes the check
 * against m30 and which has exactly two arguments. On a match, `z11033` builds the result.
 * Otherwise the catch-all `z11035` yields `Compound.nil`, and `Globals.FALSE` comes back only if
 * both clauses return the empty stream.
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
	public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmAscent:ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmAscent(Environment env):base(env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			// `mmpat` matches the whole argument list against m8, starting from the captured
			// `this.env`, so later steps read the arguments back through m8.
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,(Sexp)args,this.env);
			return m1030(env, globals);
		}
		public Flowable m1030 (Environment env, Globals globals)
		{
			Sexp matchExpr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result=null;
			Frame emptyframe=PairFrame.nil;
			// The specific clause `m1032` must be tried before the catch-all `z11035`, which would
			// otherwise accept every head.
			if((result=m1032(matchExpr, emptyframe, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return z11033(env, globals);
			}
			else if((result=z11035(matchExpr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
		/// <summary>
		/// The catch-all binds nothing and returns the frame it was given, so a head rejected by
		/// `m1032` still reaches the `Compound.nil` branch.
		/// </summary>
		public Flowable z11035 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			var rot=cframe;
			return rot;
		}
		public Flowable z11033 (Environment env, Globals globals)
		{
			// The z113 call is fully evaluated by `forceAllSolutions` and its value is dropped. It
			// runs before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc,Compound.nil), null, globals)
				.forceAllSolutions();
			// The result is m16 applied to a two-element list: m32 applied to the value bound to
			// m26, then the constant m1034.
			var rot=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null, globals)
					.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1034).cross(Compound.consFunc,Compound.nil)), null, globals);
			return rot;
		}
		public Flowable m1032 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
				return z11031(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable z11031 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For a head `(f a b)`, m26 gets `a` and z127 gets `b`. A head `(f a)` or `(f a b c)`
			// returns the empty stream instead.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ));
				exp=(Compound)exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ));
				exp=(Compound)exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}
	}
}
